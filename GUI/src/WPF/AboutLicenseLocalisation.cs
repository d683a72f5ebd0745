/*
 * Exposes the About dialog's license text, visit prompt and title as static strings for XAML. Each
 * getter looks its key up in Locale.Localization on every read, so nothing is cached.
 */
using System.ComponentModel;
using System.Text;

namespace GUI.WPF
{
	[LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
	public static class AboutLicenseLocalisation
	{
		/// <summary>
		/// Localization in XAML
		/// </summary>
		public static string Text  
		{
			get
			{
				return Locale.Localization.GetString("About_License");
			}
		}
		
		public static string PleaseVisit
		{
			get
			{
				return Locale.Localization.GetString("About_License_Visit");
			}
		}
		
		public static string Title
		{
			get
			{
				return Locale.Localization.GetString("About_License_Title");
			}
		}
	}
}
