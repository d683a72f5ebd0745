using System.Globalization;

namespace Locale
{
    public static partial class Localization
    {
        /// <summary>
        /// Returns the resource object of the given name for the culture, or null when no culture holds it.
        /// </summary>
        /// <param name="name">The name of the resource.</param>
        /// <param name="cultureInfo">Culture to be used for localization.</param>
        private static object GetObject(string name, CultureInfo cultureInfo)
        {
            return LocalizationResourcesManager.GetObject(name, cultureInfo);
        }

        /// <summary>The message a contact provider gives when its address book may only be read.</summary>
        public static string ContactProviderErrorReadOnlyMsg
        {
            get { return GetString("ContactProviderErrorReadOnlyMsg"); }
        }
    }
}
