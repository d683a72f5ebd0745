using System.Configuration;

namespace PelnoTro.SocialMedia.Twitter
{
    /// <summary>
    /// The app's Twitter consumer key and secret and the service addresses, from the host's
    /// application settings (TwitterConsumerKey, TwitterConsumerSecret, TwitterApiUrl,
    /// TwitterStreamUrl); the addresses default to Twitter's own.
    /// </summary>
    public static class TwitterGlobal
    {
        public static string RTwitterConsumerKey { get; set; } = ConfigurationManager.AppSettings["TwitterConsumerKey"];

        public static string RTwitterConsumerSecret { get; set; } = ConfigurationManager.AppSettings["TwitterConsumerSecret"];

        public static string RTwitterApiUrl { get; set; } = ConfigurationManager.AppSettings["TwitterApiUrl"] ?? "https://api.twitter.com";

        public static string RTwitterStreamUrl { get; set; } = ConfigurationManager.AppSettings["TwitterStreamUrl"] ?? "https://userstream.twitter.com";
    }
}
