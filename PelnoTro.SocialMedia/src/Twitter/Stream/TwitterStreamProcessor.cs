using LinqToTwitter;
using Newtonsoft.Json.Linq;
using NLog;

namespace PelnoTro.SocialMedia.Twitter.Stream
{
    /// <summary>
    /// Takes the messages of the user stream: tweets go to the tweet processor, the rest
    /// (friends list, deletes, events) is only logged.
    /// </summary>
    public class TwitterStreamProcessor
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private readonly TweetProcessor _tweetProcessor;

        public TwitterStreamProcessor(TweetProcessor tweetProcessor)
        {
            _tweetProcessor = tweetProcessor;
        }

        public void Process(string content)
        {
            var message = JObject.Parse(content);
            if (message["text"] != null && message["user"] != null)
            {
                _tweetProcessor.StartTweetProcessing(new Status(message));
                return;
            }

            RLogger.Log(LogLevel.Trace, "Stream message skipped: " + content);
        }
    }
}
