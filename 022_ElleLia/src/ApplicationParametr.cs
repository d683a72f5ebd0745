namespace ElleLia
{
    public static class ApplicationParametr
    {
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
