/*
 * Opens a file or address with the system's default handler. Any exception from Process.Start is
 * logged at Error level and swallowed, so the caller gets no sign of failure.
 */
using System;
using System.Diagnostics;
using NLog;

namespace ElleLia.GUI
{
    public static class ProcessHelper
    {
        public static void Start(string fileLocation)
        {
            try
            {
                Process.Start(fileLocation);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
    }
}
