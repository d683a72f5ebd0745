namespace GUI.WPF.AccountPresenter
{
  [global::System.ComponentModel.LicenseProvider(typeof(global::Licensing.AppLicenseProvider))]
  public partial class SipPresenter
  {
static SipPresenter()
{
	global::System.ComponentModel.LicenseManager.Validate(typeof(global::Licensing.AppLicenseProvider));
}
  }
}
