/*
 * Writes an embedded restarter executable into the per-user folder and launches it hidden. The
 * launch passes a message identifier and a window handle so the restarter can talk back to that
 * window. Create has to run first, because Start only points at the file path. Failures in both
 * steps are logged and not thrown.
 */
using System.Windows;
using System.Diagnostics;
using System.IO;
using NLog;
using ElleLia.Properties;
using System.Windows.Interop;

namespace ElleLia.Common
{
    public static class KomnicatorRestarter
    { 
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        
        public static void Create()
        {
            try
            {
                // The embedded bytes are written only when the file is missing, so an existing
                // copy is left as it is.
                if (!File.Exists(ApplicationFolders.RestarterFolder))
                {
                    using (File.Create(ApplicationFolders.RestarterFolder))
                    {
                    }
                    File.WriteAllBytes(ApplicationFolders.RestarterFolder,
                                       Resources.KomnicatorRestarter);
                }
            }
            catch (System.Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            
        }

        public static void Start()
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = ApplicationFolders.RestarterFolder;
                // The arguments are the WM_RESTARTERREADY value and the main window's handle, both
                // as decimal text separated by a space.
                info.Arguments = WinAPI.WM_RESTARTERREADY.ToString() + " " +
                                 new WindowInteropHelper(Application.Current.MainWindow).Handle.ToString();
                info.WindowStyle = ProcessWindowStyle.Hidden;
                new Process { StartInfo = info }.Start();
            }
            catch (System.Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }            
        }

        /// <summary>
        /// Same as Start, but sends the handle of the given window instead of the main window.
        /// </summary>
        public static void StartByWindow(Window window)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = ApplicationFolders.RestarterFolder;
                info.Arguments = WinAPI.WM_RESTARTERREADY.ToString() + " " +
                                 new WindowInteropHelper(window).Handle.ToString();
                info.WindowStyle = ProcessWindowStyle.Hidden;
                new Process { StartInfo = info }.Start();
            }
            catch (System.Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }
    }
}
