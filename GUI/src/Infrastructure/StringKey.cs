namespace GUI.Infrastructure
{
    /// <summary>Keys of the profile's error texts in the localisation tables.</summary>
    public static class StringKey
    {
        public const string ExceptionCanNotAccessProfileObject = "ExceptionCanNotAccessProfileObject";

        public const string ExceptionCanNotAccessProfileFile = "ExceptionCanNotAccessProfileFile";
    }
}
