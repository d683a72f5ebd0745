/*
 * Gives the licence views named, read-only access to their localized strings. Each property looks
 * up its resource key through Localization on every read, so no text is cached here.
 */
using Locale;

namespace GUI.WPF.License
{
	public static class LicenseLocalization
	{
		/// <summary>
		/// The resource keys do not match the property names, so a key must be looked up here
		/// rather than derived from the property name.
		/// </summary>
		public static string FirstPartTrialString => Localization.GetString("FirstPartLicenseTrail");

		public static string SecondPartTrialString => Localization.GetString("SecondPartLicenseTrail");

		public static string InsertKey => Localization.GetString("LicenseInsert");

		public static string ClickLicenseHere => Localization.GetString("ClickToInsertLicense");

		public static string Header => Localization.GetString("HeaderLicense");

		public static string FreeMode => Localization.GetString("TrialString");

		public static string LicenseMode => Localization.GetString("RegisterWithLicense");

		public static string Licensee => Localization.GetString("Licensee");

		public static string LicenseNumber => Localization.GetString("LicenseNumber");

		public static string UpgradeProtection => Localization.GetString("ProtectionUpgrade");
		
		public static string ForAllUsers => Localization.GetString("ForAllUsers");

		public static string ForLocalUser => Localization.GetString("ForLocalUser");
	}
}
