namespace GUI.WPF.AccountPresenter.Presence
{
  [global::System.ComponentModel.LicenseProvider(typeof(global::Licensing.AppLicenseProvider))]
  public partial class FacebookPresence
  {
static FacebookPresence()
{
	global::System.ComponentModel.LicenseManager.Validate(typeof(global::Licensing.AppLicenseProvider));
}
  }
}
