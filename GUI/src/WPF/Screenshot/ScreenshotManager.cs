using System;
using System.IO;
using System.Linq;
using GUI.WPF.Screenshot.HotKey;
using NLog;

namespace GUI.WPF.Screenshot
{
    /// <summary>
    /// A screenshot saved to a file, or the error that kept it from being made
    /// </summary>
    public class ScreenshotData
    {
        public ScreenshotData(string path, string error = null)
        {
            Path = path;
            Error = error;
        }

        public string Path { get; private set; }

        public string Error { get; private set; }

        public bool HasError => Error != null;
    }

    /// <summary>
    /// Makes screenshots for a chat, or for every chat registered for the screenshot hot key
    /// </summary>
    public static class ScreenshotManager
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        public static ScreenshotData MakeScreenshotForSpecificChat()
        {
            try
            {
                var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(),
                    string.Format("Screenshot_{0:yyyyMMdd_HHmmss}.bmp", DateTime.Now));
                using (var capture = new ScreenCaptureByGreenshot())
                using (var image = capture.MakeImageSource())
                {
                    image.Save(path);
                }
                return new ScreenshotData(path);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                return new ScreenshotData(null, ex.Message);
            }
        }

        public static void MakeScreenShotForAllRecipients()
        {
            var screenShot = MakeScreenshotForSpecificChat();
            ScreenShotRecipient.ScreenShot = screenShot;
            if (screenShot.HasError)
                return;
            foreach (var recipient in HotKeyRegistrator.Instance.RecipientsCollection.Where(r => r.CanSend).ToList())
            {
                recipient.SendScreenShot(screenShot);
            }
        }
    }
}
