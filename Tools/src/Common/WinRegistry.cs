using NLog;
using System;
using Microsoft.Win32;

namespace Tools.Common
{
    public static class WinRegistry
    {
        private static readonly Logger RLogger;

        static WinRegistry()
        {
            RLogger = NLog.LogManager.GetCurrentClassLogger();
        }

        #region Public Functions

        public static void SetRegKey(string key, string name, string value)
        {
            try
            {
                using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(key) ?? Registry.CurrentUser.CreateSubKey(key))
                {
                    if (registryKey != null)
                    {
                        Registry.SetValue(Registry.CurrentUser + @"\" + key, name, value);
                    }
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public static string GetRegKey(string key, string name, string defValue)
        {
            string result = defValue;
            try
            {
                using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(key))
                {
                    if (registryKey != null)
                    {
                        result =
                        Registry.GetValue(Registry.CurrentUser + @"\" + key,
                            name, defValue).ToString();
                    }
                }
            }
            catch (System.Security.SecurityException sx)
            {
                RLogger.Log(LogLevel.Error, sx);
            }
            catch (ArgumentException ax)
            {
                RLogger.Log(LogLevel.Error, ax);
            }
            catch (System.IO.IOException)
            {
                try
                {
                    using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(key))
                    {
                        if (registryKey != null)
                        {
                            Registry.SetValue(Registry.CurrentUser + @"\" + key, name, defValue);
                        }
                    }
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
            return result;
        }

        #endregion
    }
}
