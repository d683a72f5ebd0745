namespace Locale
{
    /// <summary>
    /// The program's string table under its ids (the settings' account names and icon paths): a lookup in the
    /// localized strings.
    /// </summary>
    public static class StringTable
    {
        public static string Get(string id)
        {
            return Localization.GetString(id);
        }
    }
}
