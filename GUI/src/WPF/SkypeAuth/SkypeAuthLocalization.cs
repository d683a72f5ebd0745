/*
 * Static properties that look up the authorization window's title strings by resource key. Each
 * read calls Localization again, so the text follows whatever Localization returns at that moment.
 */
using Locale;

namespace GUI.WPF.SkypeAuth
{
    /// <summary>
    /// Class responsible of Skype authorization window loczalization.
    /// </summary>
    public static class SkypeAuthLocalization
    {
        public static string SkypeAuthTitle
        {
            get
            {
                return Localization.GetString("UI_CMAIN_GW_NEW_OBV");
            }
        }

        public static string SkypeSearchingTitle
        {
            get
            {
                return Localization.GetString("UI_CMAIN_GW_NEW_OBV_SEC");
            }
        }
    }
}
