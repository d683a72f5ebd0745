namespace GUI.WPF.AccountPresenter.Presence
{
  [global::System.ComponentModel.LicenseProvider(typeof(global::Licensing.AppLicenseProvider))]
  public partial class XMPPPresence
  {
static XMPPPresence()
{
	global::System.ComponentModel.LicenseManager.Validate(typeof(global::Licensing.AppLicenseProvider));
}
  }
}
