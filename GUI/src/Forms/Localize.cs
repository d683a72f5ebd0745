namespace GUI.Forms
{
    /// <summary>
    /// Names of the localized strings the resource choice form shows.
    /// </summary>
    public static class Localize
    {
        public const string ResConnetResource = "ConnetResource";
        public const string ResConnetResourceText = "ConnetResourceText";
        public const string ResConnetResourceText2 = "ConnetResourceText2";
        public const string ResButtonOk = "ButtonOK";
        public const string ResButtonCancel = "ButtonCancel";
    }
}
