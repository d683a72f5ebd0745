using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Manager;

namespace PelnoTro.SocialMedia.LinkedIn
{
    /// <summary>
    /// One LinkedIn account of the social manager: when started it loads the account's timeline
    /// into Posts.
    /// </summary>
    public class LinkedInConnector : ISocialManagerClient
    {
        private readonly string _consumerKey;
        private readonly string _consumerSecret;
        private LinkedInTimelineProcessor _processor;

        public LinkedInConnector(string consumerKey, string consumerSecret)
        {
            _consumerKey = consumerKey;
            _consumerSecret = consumerSecret;
            Posts = new LinkedinPostCollection();
        }

        public AccessToken AuthToken { get; set; }

        public bool IsStarted { get; private set; }

        public LinkedinPostCollection Posts { get; private set; }

        public void Start()
        {
            var helper = new RestHelper(_consumerKey, _consumerSecret) { AccessToken = AuthToken };
            _processor = new LinkedInTimelineProcessor(helper, new LinkedInParser());
            _processor.OnIncomingUpdates += (sender, e) =>
            {
                foreach (var post in e.Data)
                {
                    Posts.Add(post);
                }
            };
            IsStarted = true;
            _processor.UpdateTimeline();
        }

        public void Stop()
        {
            IsStarted = false;
            _processor = null;
        }
    }
}
