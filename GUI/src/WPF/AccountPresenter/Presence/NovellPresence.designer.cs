namespace GUI.WPF.AccountPresenter.Presence
{
  [global::System.ComponentModel.LicenseProvider(typeof(global::Licensing.AppLicenseProvider))]
  internal partial class NovellPresence
  {
static NovellPresence()
{
	global::System.ComponentModel.LicenseManager.Validate(typeof(global::Licensing.AppLicenseProvider));
}
  }
}
