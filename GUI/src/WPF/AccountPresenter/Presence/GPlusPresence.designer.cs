namespace GUI.WPF.AccountPresenter.Presence
{
  [global::System.ComponentModel.LicenseProvider(typeof(global::Licensing.AppLicenseProvider))]
  public partial class GPlusPresence
  {
static GPlusPresence()
{
	global::System.ComponentModel.LicenseManager.Validate(typeof(global::Licensing.AppLicenseProvider));
}
  }
}
