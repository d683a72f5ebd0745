using Microsoft.Win32;

namespace ElleLia
{
    /// <summary>
    /// Получить путь установки GW Komnicator из записи в реестре
    /// </summary>
    public static class KomnicatorPath
    {
        private const string RKomnicatorDirectory = @"HKEY_LOCAL_MACHINE\Software\RalreLix\Komnicator";

        public static string GetPath()
        {
            var value = (string)Registry.GetValue(RKomnicatorDirectory, "Path", null);

            return value;
        }
    }
}
