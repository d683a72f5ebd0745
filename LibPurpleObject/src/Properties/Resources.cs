namespace LibPurpleObject.Properties
{
    /// <summary>
    /// Файлы настроек libpurple, которые пишутся при первом запуске, и имя приложения.
    /// </summary>
    internal static class Resources
    {
        internal static string accounts => "<?xml version='1.0' encoding='UTF-8' ?>\n\n<account version='1.0'/>\n";

        internal static string prefs => "<?xml version='1.0' encoding='UTF-8' ?>\n\n<pref version='1' name='/'/>\n";

        internal static string AppId => "GWTalk";
    }
}
