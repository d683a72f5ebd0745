using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using LinqToTwitter;
using NLog;
using RestSharp;
using RestSharp.Authenticators;
using ElleLia.Common;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.DataTransferObjects;
using ElleLia.SocialMedia.EventArguments;
using ElleLia.SocialMedia.Twitter;
using PelnoTro.SocialMedia.Twitter.Args;
using PelnoTro.SocialMedia.Twitter.Stream;

namespace PelnoTro.SocialMedia.Twitter
{
    /// <summary>
    /// The user's Twitter account: log in with a saved token, the home timeline (loaded at login,
    /// refreshed on a timer and kept live by the user stream), retweets, favourites, direct
    /// message chats, and tweets handed on to be stored in the mailbox.
    /// </summary>
    public class TwitterManager : ITwitterManager, ITwitterCommand
    {
        private const double RRefreshInterval = 60000d;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static readonly TwitterManager RInstance = new TwitterManager();

        private readonly TwitterPostCollection _items = new TwitterPostCollection();
        private readonly System.Timers.Timer _refreshTimer = new System.Timers.Timer(RRefreshInterval);
        private readonly TwitterChatManager _chatManager;
        private AccessToken _token;
        private TweetProcessor _tweetProcessor;
        private TwitterUserStream _userStream;

        public event EventHandler<SocialPostEventArgs> OnTimeLineEvent = delegate { };
        public event EventHandler<EventArgs<long>> OnDeleteFromTimeLineEvent = delegate { };
        public event EventHandler<SynchTwitterGroupWiseArgs> OnSendToGroupwiseEvent = delegate { };
        public event EventHandler<TwitterStatusEventArgs> OnConnectionStatusChanged = delegate { };
        public event EventHandler<TwitterQueryExceptionArgs> OnStatusError = delegate { };
        public event EventHandler<EventArgs<string>> LimitRateExceptionEvent = delegate { };

        protected TwitterManager()
        {
            _chatManager = new TwitterChatManager(this);
            _refreshTimer.Elapsed += (s, e) => RefreshTimeline();
        }

        public static TwitterManager Instance
        {
            get { return RInstance; }
        }

        public string ServiceDescription
        {
            get { return "Twitter"; }
        }

        public bool Connected { get; private set; }

        public string Username { get; private set; }

        public string DisplayName { get; private set; }

        public string UserId { get; private set; }

        public string LastStateMessage { get; private set; }

        public TwitterPostCollection Items
        {
            get { return _items; }
        }

        public ITwitterCommand TwitterCommands
        {
            get { return this; }
        }

        public ITwitterChatManager ChatManager
        {
            get { return _chatManager; }
        }

        #region Connection

        public void Login(AccessToken token)
        {
            try
            {
                _token = token;
                User me;
                using (TwitterContext context = CreateContext())
                {
                    me = (from acct in context.Account
                          where acct.Type == AccountType.Verify_Credentials
                          select acct.User).Single();
                }

                Username = me.Identifier.ScreenName;
                UserId = me.Identifier.UserID;
                DisplayName = me.Name;
                Connected = true;
                SetState("Twitter: connected as " + DisplayName);

                _tweetProcessor = new TweetProcessor(new TwitterUsersContainer(), CreateContext, OnError);
                _tweetProcessor.OnTweetReceived += TweetReceived;
                _tweetProcessor.OnLimitRateExceptionEvent += (s, e) => LimitRateExceptionEvent(this, e);
                _tweetProcessor.LoadLastTweets(true);
                _userStream = new TwitterUserStream(CreateContext(), new TwitterStreamProcessor(_tweetProcessor), RefreshTimeline);
                _userStream.StartStream();
                StartRefreshTimer();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                Connected = false;
                OnStatusError(this, new TwitterQueryExceptionArgs(ex));
                SetState("Twitter: " + ex.Message);
            }
        }

        public void Logout()
        {
            StopRefreshTimer();
            if (_userStream != null)
            {
                _userStream.StopStream();
                _userStream = null;
            }

            if (_tweetProcessor != null)
            {
                _tweetProcessor.OnTweetReceived -= TweetReceived;
                _tweetProcessor = null;
            }

            Connected = false;
            SetState("Twitter: disconnected");
        }

        private void SetState(string message)
        {
            LastStateMessage = message;
            OnConnectionStatusChanged(this, new TwitterStatusEventArgs(message));
        }

        private TwitterContext CreateContext()
        {
            var auth = new PinAuthorizer
            {
                Credentials = new InMemoryCredentials
                {
                    ConsumerKey = TwitterGlobal.RTwitterConsumerKey,
                    ConsumerSecret = TwitterGlobal.RTwitterConsumerSecret,
                    OAuthToken = _token.Token,
                    AccessToken = _token.TokenSecret
                }
            };
            return new TwitterContext(auth)
            {
                BaseUrl = TwitterGlobal.RTwitterApiUrl + "/1.1/",
                StreamingUrl = TwitterGlobal.RTwitterStreamUrl + "/1.1/"
            };
        }

        private void OnError(Exception ex)
        {
            OnStatusError(this, new TwitterQueryExceptionArgs(ex));
        }

        #endregion

        #region Timeline

        private void TweetReceived(object sender, SocialPostEventArgs e)
        {
            _items.Add(e.Post);
            OnTimeLineEvent(this, e);
        }

        public void RefreshTimeline()
        {
            TweetProcessor processor = _tweetProcessor;
            if (Connected && processor != null)
            {
                processor.LoadLastTweets();
            }
        }

        public void GetMessages(Action<int, int> callback)
        {
            TweetProcessor processor = _tweetProcessor;
            if (Connected && processor != null)
            {
                processor.LoadPreviousTweets(callback);
            }
            else
            {
                callback(0, -1);
            }
        }

        public void StartRefreshTimer()
        {
            _refreshTimer.Start();
        }

        public void StopRefreshTimer()
        {
            _refreshTimer.Stop();
        }

        #endregion

        #region Commands

        public string AccountID
        {
            get { return UserId; }
        }

        public string AccountDisplayName()
        {
            return DisplayName;
        }

        public void PostToSocialNetwork(string tweet, SocialPostParameters additionalParams, Action<bool> callback)
        {
            PostAsync("statuses/update.json", new Dictionary<string, string> { { "status", tweet } }, callback);
        }

        public void Retweet(SocialPost post, Action<bool> callback)
        {
            PostAsync("statuses/retweet/" + post.Id + ".json", new Dictionary<string, string>(), callback);
        }

        public void Favorite(SocialPost post, Action<bool> callback)
        {
            PostAsync("favorites/create.json", new Dictionary<string, string> { { "id", post.Id.ToString() } }, callback);
        }

        public bool IsFavorite(SocialPost post)
        {
            var tweet = post as TwitterPost;
            return tweet != null && tweet.IsFavorited;
        }

        public bool IsRetwitted(SocialPost post)
        {
            var tweet = post as TwitterPost;
            return tweet != null && tweet.IsRetweeted;
        }

        public void SendToGroupWise(SocialPost post)
        {
            SendPostToGroupwise(new TwitterPostDTO
            {
                PostDisplayName = post.User != null ? post.User.BuddyName : string.Empty,
                PostTime = post.Date,
                Text = post.Text
            });
        }

        public void SendPostToGroupwise(TwitterPostDTO postInfo)
        {
            OnSendToGroupwiseEvent(this, new SynchTwitterGroupWiseArgs(postInfo));
        }

        /// <summary>
        /// Sends a direct message; true when Twitter took it.
        /// </summary>
        internal bool SendDirectMessage(string screenName, string message)
        {
            return Connected && Post("direct_messages/new.json", new Dictionary<string, string> { { "screen_name", screenName }, { "text", message } });
        }

        private void PostAsync(string resource, Dictionary<string, string> parameters, Action<bool> callback)
        {
            ThreadPool.QueueUserWorkItem(o => callback(Connected && Post(resource, parameters)));
        }

        private bool Post(string resource, Dictionary<string, string> parameters)
        {
            try
            {
                var client = new RestClient(TwitterGlobal.RTwitterApiUrl + "/1.1/")
                {
                    Authenticator = OAuth1Authenticator.ForProtectedResource(TwitterGlobal.RTwitterConsumerKey, TwitterGlobal.RTwitterConsumerSecret, _token.Token, _token.TokenSecret)
                };
                var request = new RestRequest(resource, Method.POST);
                foreach (var parameter in parameters)
                {
                    request.AddParameter(parameter.Key, parameter.Value);
                }

                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }

                RLogger.Log(LogLevel.Error, string.Format("Twitter {0}: {1}", resource, response.StatusDescription));
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            return false;
        }

        #endregion

        #region Members no caller uses

        public bool CanAcceptDirectMessage(string screenName)
        {
            throw new NotSupportedException();
        }

        public void Retweet(string tweetId, Action<bool> callback)
        {
            throw new NotSupportedException();
        }

        public void DeleteTweet(string tweetId, Action<bool> callback)
        {
            throw new NotSupportedException();
        }

        public void Unfavorite(SocialPost tweet, Action<bool> callback)
        {
            throw new NotSupportedException();
        }

        public void UnFavorite(SocialPost post, Action<bool> callback)
        {
            throw new NotSupportedException();
        }

        public void Reply(SocialPost post, string message)
        {
            throw new NotSupportedException();
        }

        public void Delete(SocialPost post)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
