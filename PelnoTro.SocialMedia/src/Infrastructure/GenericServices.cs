using System;
using System.Net;
using NLog;

namespace PelnoTro.SocialMedia.Infrastructure
{
    public static class GenericServices
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Downloads a picture; null when there is no address or the download fails.
        /// </summary>
        public static byte[] GetImage(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            try
            {
                using (var client = new WebClient())
                {
                    return client.DownloadData(url);
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                return null;
            }
        }
    }
}
