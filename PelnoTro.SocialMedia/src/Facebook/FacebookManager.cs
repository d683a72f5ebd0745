using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;
using NLog;
using RestSharp;
using ElleLia.Common;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace PelnoTro.SocialMedia.Facebook
{
    /// <summary>
    /// The user's Facebook account: log in with a saved access token, and the news feed (loaded at
    /// login, newer posts on Refresh, older ones on GetMessages). A token Facebook refuses raises
    /// OnInvalidToken and leaves the account offline. The service address comes from the application
    /// setting FacebookApiUrl.
    /// </summary>
    public class FacebookManager : IFacebookManager
    {
        private const int RPageSize = 25;
        private static readonly DateTime REpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static readonly FacebookManager RInstance = new FacebookManager();

        private readonly object _lock = new object();
        private string _token;
        private long _newest;
        private long _oldest;

        public static string RApiUrl { get; set; } = ConfigurationManager.AppSettings["FacebookApiUrl"] ?? "https://graph.facebook.com";

        public event EventHandler OnInvalidToken = delegate { };
        public event EventHandler<EventArgs<string>> OnErrorMessage = delegate { };
        public event EventHandler<EventArgs<string>> OnConnectionStatusChanged = delegate { };
        public event EventHandler<EventArgs<FacebookPost>> OnTimeLineEvent = delegate { };

        public static FacebookManager Instance
        {
            get { return RInstance; }
        }

        public string UserId { get; private set; }

        public string Username { get; private set; }

        public string DisplayName { get; private set; }

        public bool Connected { get; private set; }

        public string ServiceDescription
        {
            get { return "Facebook"; }
        }

        public void Login(string authToken)
        {
            try
            {
                _token = authToken;
                JObject me = Get("me", null, 0);
                UserId = (string)me["id"];
                Username = (string)me["username"];
                DisplayName = (string)me["name"];
                lock (_lock)
                {
                    _newest = 0;
                    _oldest = long.MaxValue;
                }
                Connected = true;
                OnConnectionStatusChanged(this, new EventArgs<string>("Facebook: connected as " + DisplayName));
                Refresh();
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }

        public void Logout()
        {
            Connected = false;
            OnConnectionStatusChanged(this, new EventArgs<string>("Facebook: disconnected"));
        }

        /// <summary>Loads the posts newer than the newest one shown.</summary>
        public void Refresh()
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    if (Connected)
                    {
                        long newest;
                        lock (_lock) newest = _newest;
                        LoadFeed(newest > 0 ? "since" : null, newest);
                    }
                }
                catch (Exception ex)
                {
                    Fail(ex);
                }
            });
        }

        /// <summary>Loads the posts older than the oldest one shown; the callback gets the page size and the count read (-1 on failure).</summary>
        public void GetMessages(Action<int, int> callback)
        {
            if (!Connected)
            {
                callback(0, -1);
                return;
            }
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    long oldest;
                    lock (_lock) oldest = _oldest;
                    callback(RPageSize, LoadFeed(oldest < long.MaxValue ? "until" : null, oldest));
                }
                catch (Exception ex)
                {
                    Fail(ex);
                    callback(RPageSize, -1);
                }
            });
        }

        private int LoadFeed(string bound, long time)
        {
            JArray data = (JArray)Get("me/home", bound, time)["data"];
            foreach (JToken item in data.Reverse())
            {
                FacebookPost post = Parse(item);
                long seconds = (long)(post.DateUtc - REpoch).TotalSeconds;
                lock (_lock)
                {
                    _newest = Math.Max(_newest, seconds);
                    _oldest = Math.Min(_oldest, seconds);
                }
                OnTimeLineEvent(this, new EventArgs<FacebookPost>(post));
            }
            return data.Count;
        }

        private static FacebookPost Parse(JToken item)
        {
            string id = (string)item["id"];
            DateTime created = DateTime.Parse((string)item["created_time"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            return new FacebookPost
            {
                IdStr = id,
                Id = long.Parse(id.Substring(id.IndexOf('_') + 1), CultureInfo.InvariantCulture),
                Text = (string)item["message"],
                DateUtc = created,
                Date = created.ToLocalTime(),
                User = new SocialUser { Id = (string)item["from"]["id"], FullName = (string)item["from"]["name"] }
            };
        }

        /// <summary>The answer to a request with the account's token; a refused token throws UnauthorizedAccessException.</summary>
        private JObject Get(string resource, string bound, long time)
        {
            var request = new RestRequest(resource, Method.GET);
            request.AddParameter("access_token", _token);
            if (resource != "me")
            {
                request.AddParameter("limit", RPageSize);
            }
            if (bound != null)
            {
                request.AddParameter(bound, time);
            }

            IRestResponse response = new RestClient(RApiUrl).Execute(request);
            if (response.ErrorException != null)
            {
                throw response.ErrorException;
            }
            JObject body = JObject.Parse(response.Content);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return body;
            }
            string message = (string)body.SelectToken("error.message") ?? response.StatusDescription;
            if ((int?)body.SelectToken("error.code") == 190)
            {
                throw new UnauthorizedAccessException(message);
            }
            throw new InvalidOperationException(message);
        }

        private void Fail(Exception ex)
        {
            RLogger.Log(LogLevel.Error, ex);
            OnErrorMessage(this, new EventArgs<string>("Facebook: " + ex.Message));
            if (ex is UnauthorizedAccessException)
            {
                Connected = false;
                OnConnectionStatusChanged(this, new EventArgs<string>("Facebook: " + ex.Message));
                OnInvalidToken(this, EventArgs.Empty);
            }
        }
    }
}
