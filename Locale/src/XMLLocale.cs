namespace Locale
{
    /// <summary>Names of entries of the string table that the code asks for by number.</summary>
    public static class XMLLocale
    {
        public const string str13274 = "str13274";
    }
}
