namespace ElleLia
{
    public static class ApplicationParametr
    {
        /// <summary>Set by test runs: the chat page is then not written into a browser document.</summary>
        public static bool ForTest
        {
            get; set;
        }

        public static bool ExtendetLogging
        {
            get; set;
        }

        public static bool LibpurpleDebug
        {
            get; set;
        }
    }
}
