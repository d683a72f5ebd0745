using System.Net;
using System.Xml.Linq;
using RestSharp;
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

        /// <summary>Shares the message as the account's post; true when LinkedIn took it.</summary>
        public bool Post(string message)
        {
            var helper = new RestHelper(_consumerKey, _consumerSecret) { AccessToken = AuthToken };
            var request = helper.CreatePostRequest("v1/people/~/shares");
            request.AddParameter("application/xml", new XElement("share", new XElement("comment", message),
                new XElement("visibility", new XElement("code", "anyone"))).ToString(), ParameterType.RequestBody);
            var response = helper.CreateRestClient().Execute(request);
            if (response.StatusCode == HttpStatusCode.Created)
            {
                return true;
            }
            helper.ProcessError(response);
            return false;
        }

        public void Stop()
        {
            IsStarted = false;
            _processor = null;
        }
    }
}
