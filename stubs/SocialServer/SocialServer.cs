/*
 * Stand-in for the LinkedIn (v1 REST, XML), Twitter (REST 1.1 and user stream, JSON) and Dropbox
 * (API v1: OAuth 1.0 sign-in, account info) services,
 * as far as PelnoTro.SocialMedia calls them: OAuth 1.0a request token, authorize page with the
 * PIN, access token; the signed-in member; the LinkedIn network and own status updates, shares; the
 * Twitter home timeline, status update, retweet, favourite, credential check and user stream. Plain HTTP on 127.0.0.1; the clients
 * reach it through their settings (RestHelper.RApiUrl, TwitterGlobal.RTwitterApiUrl/RTwitterStreamUrl,
 * DropboxManager.RApiUrl/RWebUrl); and Google's OAuth 2.0 sign-in (authorize page with the code, token
 * exchange and refresh) and Google+ people/me, as GPlusManager calls them (GPlusManager.RAuthUrl/RApiUrl); and the
 * program's Google+ timeline hub under /hub/ (a SignalR persistent connection over long polling, as the
 * GPTimelineAccount's client opens it: negotiate, connect, start, poll, send, abort): a connection that sends the
 * "subscribe" event is a listener, and each activity published then goes to every listener.
 * It keeps members, who follows whom, their posts, tokens and a per-token request budget.
 * OAuth signatures are not checked; consumer key and token are.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace SocialServer
{
    public class SocialServer
    {
        private class Member
        {
            public string Id;
            public string ScreenName;
            public string Name;
            public byte[] Avatar;
            public readonly HashSet<Member> Follows = new HashSet<Member>();
            public readonly HashSet<Post> Favorites = new HashSet<Post>();
        }

        private class Post
        {
            public ulong Id;
            public long Timestamp;
            public DateTime Created;
            public Member Author;
            public string Text;
            public Post RetweetOf;
        }

        private class Token
        {
            public string Secret;
            public string Consumer;
            public Member Member;
            public string Verifier;
            public bool IsAccess;
            public int Calls;
        }

        private class HubConnection
        {
            public bool Listener;
            public HttpListenerResponse Poll;
            public readonly List<JObject> Queue = new List<JObject>();
        }

        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _consumers = new Dictionary<string, string>();
        private readonly Dictionary<string, Member> _members = new Dictionary<string, Member>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Post> _posts = new List<Post>();
        private readonly Dictionary<string, Token> _tokens = new Dictionary<string, Token>();
        private readonly Dictionary<string, KeyValuePair<string, Member>> _googleCodes = new Dictionary<string, KeyValuePair<string, Member>>();
        private readonly Dictionary<string, KeyValuePair<string, Member>> _googleRefresh = new Dictionary<string, KeyValuePair<string, Member>>();
        private readonly Dictionary<string, Member> _googleAccess = new Dictionary<string, Member>();
        private readonly Dictionary<string, HubConnection> _hubConnections = new Dictionary<string, HubConnection>();
        private int _hubMessages;
        private readonly List<KeyValuePair<Member, HttpListenerResponse>> _streams = new List<KeyValuePair<Member, HttpListenerResponse>>();
        private readonly Random _random = new Random();
        private HttpListener _listener;
        private Timer _keepAlive;
        private string _url;
        private long _lastTimestamp;

        /// <summary>The member whose browser is signed in; the authorize page grants access for him.</summary>
        public string BrowserUser { get; set; }

        /// <summary>Timeline requests one access token may make.</summary>
        public int RequestBudget { get; set; } = int.MaxValue;

        public void AddConsumer(string key, string secret)
        {
            lock (_lock) _consumers[key] = secret;
        }

        public void AddMember(string screenName, string name, byte[] avatar = null)
        {
            lock (_lock)
            {
                _members[screenName] = new Member { Id = (1000 + _members.Count).ToString(CultureInfo.InvariantCulture), ScreenName = screenName, Name = name, Avatar = avatar };
            }
        }

        public void Follow(string follower, string followed)
        {
            lock (_lock) _members[follower].Follows.Add(_members[followed]);
        }

        /// <summary>An access token the member gave the consumer earlier (a saved account): token and secret.</summary>
        public string[] Grant(string consumerKey, string screenName)
        {
            lock (_lock)
            {
                var access = NewSecret();
                _tokens[access] = new Token { Secret = NewSecret(), Consumer = consumerKey, Member = _members[screenName], IsAccess = true };
                return new[] { access, _tokens[access].Secret };
            }
        }

        /// <summary>A Google refresh token the member gave the client earlier (a saved account).</summary>
        public string GrantGoogle(string clientId, string screenName)
        {
            lock (_lock)
            {
                var refresh = NewSecret();
                _googleRefresh[refresh] = new KeyValuePair<string, Member>(clientId, _members[screenName]);
                return refresh;
            }
        }

        public string MemberId(string screenName)
        {
            lock (_lock) return _members[screenName].Id;
        }

        /// <summary>Publishes a post; open user streams of the author and his followers get it at once.</summary>
        public ulong Publish(string screenName, string text)
        {
            lock (_lock)
            {
                var now = DateTime.UtcNow;
                var timestamp = Math.Max(_lastTimestamp + 1, (long)(now - new DateTime(1970, 1, 1)).TotalMilliseconds);
                _lastTimestamp = timestamp;
                var post = new Post { Id = (ulong)(_posts.Count + 1) * 1000, Timestamp = timestamp, Created = now, Author = _members[screenName], Text = text };
                _posts.Add(post);
                foreach (var stream in _streams.Where(s => s.Key == post.Author || s.Key.Follows.Contains(post.Author)).ToList())
                {
                    WriteLine(stream, TweetJson(post).ToString(Newtonsoft.Json.Formatting.None));
                }
                return post.Id;
            }
        }

        /// <summary>Publishes a Google+ activity of the member; the hub's listeners get it as a timeline event.</summary>
        public void PublishActivity(string screenName, string text)
        {
            lock (_lock)
            {
                var member = _members[screenName];
                var id = "act-" + NewSecret();
                var message = new JObject
                {
                    ["activity"] = new JObject { ["id"] = id, ["title"] = text, ["url"] = _url + "/activities/" + id, ["updated"] = DateTime.UtcNow.ToString("o"), ["object"] = new JObject { ["content"] = text } },
                    ["person"] = GooglePersonJson(member)
                };
                foreach (var connection in _hubConnections.Values.Where(c => c.Listener))
                {
                    connection.Queue.Add(message);
                    HubFlush(connection);
                }
            }
        }

        public void Start(int port)
        {
            _url = "http://127.0.0.1:" + port;
            _listener = new HttpListener();
            _listener.Prefixes.Add(_url + "/");
            _listener.Start();
            new Thread(() => Listen(_listener, Serve)) { IsBackground = true, Name = "SocialServer" }.Start();
            _keepAlive = new Timer(state =>
            {
                lock (_lock)
                {
                    foreach (var stream in _streams.ToList()) WriteLine(stream, string.Empty);
                    foreach (var hub in _hubConnections.Values.Where(c => c.Poll != null))
                    {
                        // A long poll is answered within the connection timeout, empty when nothing came.
                        try { Send(hub.Poll, 200, "OK", new JObject { ["M"] = new JArray() }.ToString()); } catch (Exception) { }
                        hub.Poll = null;
                    }
                }
            }, null, 10000, 10000);
        }

        public void Stop()
        {
            _keepAlive.Dispose();
            lock (_lock)
            {
                foreach (var stream in _streams) stream.Value.Abort();
                _streams.Clear();
                foreach (var hub in _hubConnections.Values.Where(c => c.Poll != null)) hub.Poll.Abort();
                _hubConnections.Clear();
            }
            _listener.Close();
        }

        // Serves each request of the listener on the pool until it is closed.
        internal static void Listen(HttpListener listener, Action<HttpListenerContext> serve)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(state => serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
                var query = context.Request.QueryString;
                var oauth = ReadOAuth(context.Request);
                lock (_lock)
                {
                    if (path == "/oauth/request_token" || path == "/uas/oauth/requestToken" || path == "/1/oauth/request_token") { RequestToken(response, oauth); return; }
                    if (path == "/oauth/authorize" || path == "/uas/oauth/authorize" || path == "/1/oauth/authorize") { Authorize(response, query["oauth_token"], path); return; }
                    if (path == "/oauth/access_token" || path == "/uas/oauth/accessToken" || path == "/1/oauth/access_token") { AccessToken(response, oauth); return; }
                    if (path.StartsWith("/avatars/")) { Avatar(response, path.Substring(9)); return; }
                    if (path.StartsWith("/hub/")) { Hub(context, path.Substring(5)); return; }
                    if (path == "/o/oauth2/auth") { GoogleAuthorize(response, query["client_id"]); return; }
                    if (path == "/o/oauth2/token") { GoogleToken(response, HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())); return; }
                    if (path == "/plus/v1/people/me") { GooglePerson(response, context.Request.Headers["Authorization"]); return; }

                    bool linkedIn = path.StartsWith("/v1/");
                    Token token;
                    if (!_tokens.TryGetValue(oauth["oauth_token"] ?? string.Empty, out token) || !token.IsAccess || token.Consumer != oauth["oauth_consumer_key"])
                    {
                        if (linkedIn) Send(response, 401, "Unauthorized", Error(401, "[unauthorized]. The token used in the OAuth request is not valid."));
                        else Send(response, 401, "Unauthorized", TwitterError(89, "Invalid or expired token."));
                        return;
                    }
                    var me = token.Member;

                    switch (path)
                    {
                        case "/1/account/info":
                            Send(response, 200, "OK", new JObject { ["uid"] = me.Id, ["display_name"] = me.Name }.ToString());
                            return;
                        case "/1.1/account/verify_credentials.json":
                            Send(response, 200, "OK", UserJson(me).ToString());
                            return;
                        case "/1.1/statuses/home_timeline.json":
                            if (!Spend(token)) { Send(response, 429, "Too Many Requests", TwitterError(88, "Rate limit exceeded")); return; }
                            Send(response, 200, "OK", HomeTimeline(me, query).ToString());
                            return;
                        case "/1.1/statuses/update.json":
                            var status = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())["status"];
                            var id = Publish(me.ScreenName, status);
                            Send(response, 200, "OK", TweetJson(_posts.First(p => p.Id == id)).ToString());
                            return;
                        case "/1.1/favorites/create.json":
                            var favorite = FindPost(HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())["id"]);
                            if (favorite == null) { Send(response, 404, "Not Found", TwitterError(144, "No status found with that ID.")); return; }
                            if (!me.Favorites.Add(favorite)) { Send(response, 403, "Forbidden", TwitterError(139, "You have already favorited this status.")); return; }
                            Send(response, 200, "OK", TweetJson(favorite, me).ToString());
                            return;
                        case "/1.1/user.json":
                            OpenStream(response, me);
                            return;
                        case "/v1/people/~":
                            Send(response, 200, "OK", PersonXml(me).ToString());
                            return;
                        case "/v1/people/~:(id)":
                            Send(response, 200, "OK", new XElement("person", new XElement("id", me.Id)).ToString());
                            return;
                        case "/v1/people/~/shares":
                            var comment = (string)XElement.Parse(new StreamReader(context.Request.InputStream).ReadToEnd()).Element("comment");
                            if (string.IsNullOrEmpty(comment)) { Send(response, 400, "Bad Request", Error(400, "Share must contain a comment.")); return; }
                            var shared = Publish(me.ScreenName, comment);
                            Send(response, 201, "Created", new XElement("update", new XElement("update-key", "STAT-" + shared)).ToString());
                            return;
                        case "/v1/people/~/network/updates":
                        case "/v1/people/~/updates":
                            if (!Spend(token)) { Send(response, 403, "Forbidden", Error(403, "Throttle limit for calls to this resource is reached.")); return; }
                            var own = path == "/v1/people/~/updates";
                            var posts = _posts.Where(p => own ? p.Author == me : me.Follows.Contains(p.Author));
                            var updates = Updates(posts, query);
                            Send(response, 200, "OK", query["format"] == "json" ? Json(updates).ToString() : updates.ToString());
                            return;
                    }

                    var retweet = Regex.Match(path, @"^/1.1/statuses/retweet/(\d+)\.json$");
                    if (retweet.Success)
                    {
                        var original = FindPost(retweet.Groups[1].Value);
                        if (original == null) { Send(response, 404, "Not Found", TwitterError(144, "No status found with that ID.")); return; }
                        if (_posts.Any(p => p.Author == me && p.RetweetOf == original)) { Send(response, 403, "Forbidden", TwitterError(327, "You have already retweeted this Tweet.")); return; }
                        var retweetId = Publish(me.ScreenName, "RT @" + original.Author.ScreenName + ": " + original.Text);
                        var copy = _posts.First(p => p.Id == retweetId);
                        copy.RetweetOf = original;
                        Send(response, 200, "OK", TweetJson(copy, me).ToString());
                        return;
                    }

                    var key = Regex.Match(path, @"^/v1/people/~/network/updates/key=STAT-(\d+)$");
                    var keyed = key.Success ? _posts.FirstOrDefault(p => p.Id.ToString(CultureInfo.InvariantCulture) == key.Groups[1].Value) : null;
                    if (keyed != null)
                    {
                        Send(response, 200, "OK", UpdateXml(keyed).ToString());
                        return;
                    }
                    Send(response, 404, "Not Found", linkedIn ? Error(404, "Unknown resource " + path) : TwitterError(34, "Sorry, that page does not exist."));
                }
            }
            catch (Exception ex)
            {
                try { Send(response, 500, "Internal Server Error", ex.Message); } catch (Exception) { }
            }
        }

        #region OAuth

        private static Dictionary<string, string> ReadOAuth(HttpListenerRequest request)
        {
            var values = new Dictionary<string, string> { { "oauth_token", null }, { "oauth_consumer_key", null }, { "oauth_verifier", null } };
            var header = request.Headers["Authorization"] ?? string.Empty;
            foreach (Match match in Regex.Matches(header, @"(\w+)=""([^""]*)"""))
            {
                values[match.Groups[1].Value] = Uri.UnescapeDataString(match.Groups[2].Value);
            }
            foreach (var key in request.QueryString.AllKeys.Where(k => k != null && k.StartsWith("oauth_")))
            {
                values[key] = request.QueryString[key];
            }
            return values;
        }

        private string NewSecret()
        {
            var bytes = new byte[12];
            _random.NextBytes(bytes);
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        private void RequestToken(HttpListenerResponse response, Dictionary<string, string> oauth)
        {
            var consumer = oauth["oauth_consumer_key"];
            if (consumer == null || !_consumers.ContainsKey(consumer))
            {
                Send(response, 401, "Unauthorized", "oauth_problem=consumer_key_unknown");
                return;
            }
            var token = NewSecret();
            _tokens[token] = new Token { Secret = NewSecret(), Consumer = consumer };
            Send(response, 200, "OK", string.Format("oauth_token={0}&oauth_token_secret={1}&oauth_callback_confirmed=true", token, _tokens[token].Secret));
        }

        private void Authorize(HttpListenerResponse response, string requestToken, string path)
        {
            Token token;
            Member member;
            if (requestToken == null || !_tokens.TryGetValue(requestToken, out token) || token.IsAccess || BrowserUser == null || !_members.TryGetValue(BrowserUser, out member))
            {
                Send(response, 400, "Bad Request", "<html><body>This request token is not valid, or nobody is signed in.</body></html>");
                return;
            }
            token.Member = member;
            if (path.StartsWith("/1/"))
            {
                // Dropbox (OAuth 1.0): allowing is enough, there is no verifier.
                Send(response, 200, "OK", "<html><body>Success! " + HttpUtility.HtmlEncode(member.Name) + " allowed the app.</body></html>");
                return;
            }
            token.Verifier = _random.Next(10000, 99999).ToString(CultureInfo.InvariantCulture);
            var pin = path.StartsWith("/uas")
                ? string.Format("<div class=\"access-code\">Your code: <span class=\"verifier\">{0} </span></div>", token.Verifier)
                : string.Format("<p>Enter this PIN:</p><kbd aria-labelledby=\"code-desc\">{0}</kbd>", token.Verifier);
            Send(response, 200, "OK", "<html><body><h1>Access granted to " + HttpUtility.HtmlEncode(member.Name) + "</h1>" + pin + "</body></html>");
        }

        private void AccessToken(HttpListenerResponse response, Dictionary<string, string> oauth)
        {
            Token request;
            var requestToken = oauth["oauth_token"] ?? string.Empty;
            if (!_tokens.TryGetValue(requestToken, out request) || request.IsAccess || request.Member == null
                || (request.Verifier ?? string.Empty) != (oauth["oauth_verifier"] ?? string.Empty) || request.Consumer != oauth["oauth_consumer_key"])
            {
                Send(response, 401, "Unauthorized", "oauth_problem=token_rejected");
                return;
            }
            _tokens.Remove(requestToken);
            var access = NewSecret();
            _tokens[access] = new Token { Secret = NewSecret(), Consumer = request.Consumer, Member = request.Member, IsAccess = true };
            Send(response, 200, "OK", string.Format("oauth_token={0}&oauth_token_secret={1}&user_id={2}&screen_name={3}",
                access, _tokens[access].Secret, request.Member.Id, request.Member.ScreenName));
        }

        private bool Spend(Token token)
        {
            return ++token.Calls <= RequestBudget;
        }

        #endregion

        #region Twitter

        private JObject UserJson(Member member)
        {
            return new JObject
            {
                ["id"] = long.Parse(member.Id, CultureInfo.InvariantCulture),
                ["id_str"] = member.Id,
                ["screen_name"] = member.ScreenName,
                ["name"] = member.Name,
                ["profile_image_url"] = member.Avatar != null ? _url + "/avatars/" + member.ScreenName : null
            };
        }

        private Post FindPost(string id)
        {
            return _posts.FirstOrDefault(p => p.Id.ToString(CultureInfo.InvariantCulture) == id);
        }

        /// <summary>A tweet as the viewer sees it (whether he favourited or retweeted it).</summary>
        private JObject TweetJson(Post post, Member viewer = null)
        {
            var json = new JObject
            {
                ["id"] = post.Id,
                ["id_str"] = post.Id.ToString(CultureInfo.InvariantCulture),
                ["created_at"] = post.Created.ToString("ddd MMM dd HH:mm:ss +0000 yyyy", CultureInfo.InvariantCulture),
                ["text"] = post.Text,
                ["truncated"] = false,
                ["favorited"] = viewer != null && viewer.Favorites.Contains(post),
                ["retweeted"] = viewer != null && _posts.Any(p => p.Author == viewer && p.RetweetOf == post),
                ["in_reply_to_status_id"] = null,
                ["in_reply_to_user_id"] = null,
                ["in_reply_to_screen_name"] = null,
                ["user"] = UserJson(post.Author)
            };
            if (post.RetweetOf != null)
            {
                json["retweeted_status"] = TweetJson(post.RetweetOf, viewer);
            }
            return json;
        }

        private JArray HomeTimeline(Member me, System.Collections.Specialized.NameValueCollection query)
        {
            ulong sinceId = query["since_id"] != null ? ulong.Parse(query["since_id"], CultureInfo.InvariantCulture) : 0;
            ulong maxId = query["max_id"] != null ? ulong.Parse(query["max_id"], CultureInfo.InvariantCulture) : ulong.MaxValue;
            int count = query["count"] != null ? int.Parse(query["count"], CultureInfo.InvariantCulture) : 20;
            var posts = _posts.Where(p => (p.Author == me || me.Follows.Contains(p.Author)) && p.Id > sinceId && p.Id <= maxId)
                .OrderByDescending(p => p.Id).Take(count);
            return new JArray(posts.Select(p => TweetJson(p, me)));
        }

        private void OpenStream(HttpListenerResponse response, Member me)
        {
            response.StatusCode = 200;
            response.ContentType = "application/json";
            response.SendChunked = true;
            var stream = new KeyValuePair<Member, HttpListenerResponse>(me, response);
            _streams.Add(stream);
            var friends = new JObject { ["friends"] = new JArray(me.Follows.Select(f => long.Parse(f.Id, CultureInfo.InvariantCulture))) };
            WriteLine(stream, friends.ToString(Newtonsoft.Json.Formatting.None));
        }

        private void WriteLine(KeyValuePair<Member, HttpListenerResponse> stream, string line)
        {
            try
            {
                var bytes = Encoding.UTF8.GetBytes(line + "\r\n");
                stream.Value.OutputStream.Write(bytes, 0, bytes.Length);
                stream.Value.OutputStream.Flush();
            }
            catch (Exception)
            {
                _streams.Remove(stream);
            }
        }

        private static string TwitterError(int code, string message)
        {
            return new JObject { ["errors"] = new JArray(new JObject { ["code"] = code, ["message"] = message }) }.ToString();
        }

        private void Avatar(HttpListenerResponse response, string screenName)
        {
            Member member;
            if (!_members.TryGetValue(screenName, out member) || member.Avatar == null)
            {
                Send(response, 404, "Not Found", string.Empty);
                return;
            }
            response.ContentType = "image/png";
            response.ContentLength64 = member.Avatar.Length;
            response.OutputStream.Write(member.Avatar, 0, member.Avatar.Length);
            response.Close();
        }

        #endregion

        #region Google

        private void GoogleAuthorize(HttpListenerResponse response, string clientId)
        {
            Member member;
            if (clientId == null || !_consumers.ContainsKey(clientId) || BrowserUser == null || !_members.TryGetValue(BrowserUser, out member))
            {
                Send(response, 400, "Bad Request", "<html><body>Unknown client, or nobody is signed in.</body></html>");
                return;
            }
            var code = NewSecret();
            _googleCodes[code] = new KeyValuePair<string, Member>(clientId, member);
            Send(response, 200, "OK", "<html><body>Please copy this code: <input id=\"code\" value=\"" + code + "\"></body></html>");
        }

        private void GoogleToken(HttpListenerResponse response, System.Collections.Specialized.NameValueCollection form)
        {
            string secret;
            var clientId = form["client_id"] ?? string.Empty;
            if (!_consumers.TryGetValue(clientId, out secret) || secret != form["client_secret"])
            {
                Send(response, 401, "Unauthorized", new JObject { ["error"] = "invalid_client" }.ToString());
                return;
            }
            var grants = form["grant_type"] == "authorization_code" ? _googleCodes : form["grant_type"] == "refresh_token" ? _googleRefresh : null;
            var value = form["grant_type"] == "authorization_code" ? form["code"] : form["refresh_token"];
            KeyValuePair<string, Member> grant;
            if (grants == null || value == null || !grants.TryGetValue(value, out grant) || grant.Key != clientId)
            {
                Send(response, 400, "Bad Request", new JObject { ["error"] = "invalid_grant" }.ToString());
                return;
            }
            var answer = new JObject { ["access_token"] = NewSecret(), ["token_type"] = "Bearer", ["expires_in"] = 3600 };
            _googleAccess[(string)answer["access_token"]] = grant.Value;
            if (grants == _googleCodes)
            {
                _googleCodes.Remove(value);
                answer["refresh_token"] = NewSecret();
                _googleRefresh[(string)answer["refresh_token"]] = grant;
            }
            Send(response, 200, "OK", answer.ToString());
        }

        private void GooglePerson(HttpListenerResponse response, string authorization)
        {
            Member member;
            if (authorization == null || !authorization.StartsWith("Bearer ") || !_googleAccess.TryGetValue(authorization.Substring(7), out member))
            {
                Send(response, 401, "Unauthorized", new JObject { ["error"] = new JObject { ["code"] = 401, ["message"] = "Invalid Credentials" } }.ToString());
                return;
            }
            Send(response, 200, "OK", GooglePersonJson(member).ToString());
        }

        /// <summary>A Google+ person resource: its image is the member's avatar.</summary>
        private JObject GooglePersonJson(Member member)
        {
            return new JObject
            {
                ["id"] = member.Id, ["displayName"] = member.Name, ["url"] = _url + "/profile/" + member.Id,
                ["image"] = new JObject { ["url"] = _url + "/avatars/" + member.ScreenName }
            };
        }

        #endregion

        #region Google+ hub

        private void Hub(HttpListenerContext context, string action)
        {
            var response = context.Response;
            var query = context.Request.QueryString;
            var token = query["connectionToken"];
            if (action == "negotiate")
            {
                var id = NewSecret();
                _hubConnections[id] = new HubConnection();
                Send(response, 200, "OK", new JObject
                {
                    ["Url"] = "/hub", ["ConnectionToken"] = id, ["ConnectionId"] = id, ["KeepAliveTimeout"] = null, ["DisconnectTimeout"] = 30.0,
                    ["ConnectionTimeout"] = 110.0, ["TryWebSockets"] = false, ["ProtocolVersion"] = query["clientProtocol"], ["TransportConnectTimeout"] = 5.0, ["LongPollDelay"] = 0.0
                }.ToString());
                return;
            }
            HubConnection connection;
            if (token == null || !_hubConnections.TryGetValue(token, out connection))
            {
                Send(response, 404, "Not Found", "Unknown connection.");
                return;
            }
            if (query["transport"] != "longPolling")
            {
                Send(response, 400, "Bad Request", "Only long polling is served.");
                return;
            }
            switch (action)
            {
                case "connect":
                    Send(response, 200, "OK", new JObject { ["C"] = "s-0", ["S"] = 1, ["M"] = new JArray() }.ToString());
                    return;
                case "start":
                    Send(response, 200, "OK", new JObject { ["Response"] = "started" }.ToString());
                    return;
                case "poll":
                    connection.Poll = response;
                    HubFlush(connection);
                    return;
                case "send":
                    var message = JObject.Parse(HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())["data"]);
                    connection.Listener |= (string)message["event"] == "subscribe" && (string)message["role"] == "listener";
                    Send(response, 200, "OK", string.Empty);
                    return;
                case "abort":
                    _hubConnections.Remove(token);
                    if (connection.Poll != null) connection.Poll.Abort();
                    Send(response, 200, "OK", string.Empty);
                    return;
            }
            Send(response, 404, "Not Found", "Unknown hub request " + action);
        }

        /// <summary>Answers the connection's waiting poll with the messages queued for it.</summary>
        private void HubFlush(HubConnection connection)
        {
            if (connection.Poll == null || connection.Queue.Count == 0)
            {
                return;
            }
            _hubMessages++;
            var frame = new JObject { ["C"] = "d-" + _hubMessages, ["M"] = new JArray(connection.Queue) };
            connection.Queue.Clear();
            var poll = connection.Poll;
            connection.Poll = null;
            try { Send(poll, 200, "OK", frame.ToString()); } catch (Exception) { }
        }

        #endregion

        #region LinkedIn

        private XElement PersonXml(Member member)
        {
            var names = member.Name.Split(new[] { ' ' }, 2);
            return new XElement("person",
                new XElement("id", member.Id),
                new XElement("first-name", names[0]),
                new XElement("last-name", names.Length > 1 ? names[1] : string.Empty),
                new XElement("headline", "Member of " + member.ScreenName),
                member.Avatar != null ? new XElement("picture-url", _url + "/avatars/" + member.ScreenName) : null,
                new XElement("site-standard-profile-request", new XElement("url", _url + "/profile/" + member.Id)));
        }

        private XElement UpdateXml(Post post)
        {
            var person = PersonXml(post.Author);
            person.Add(new XElement("status", new XElement("status-full", post.Text)));
            return new XElement("update",
                new XElement("timestamp", post.Timestamp),
                new XElement("update-key", "STAT-" + post.Id),
                new XElement("update-type", "STAT"),
                new XElement("update-content", person),
                new XElement("is-commentable", "true"),
                new XElement("is-likable", "true"),
                new XElement("is-liked", "false"),
                new XElement("num-likes", 0));
        }

        private XElement Updates(IEnumerable<Post> posts, System.Collections.Specialized.NameValueCollection query)
        {
            long before = query["before"] != null ? long.Parse(query["before"], CultureInfo.InvariantCulture) : long.MaxValue;
            long after = query["after"] != null ? long.Parse(query["after"], CultureInfo.InvariantCulture) : 0;
            int count = query["count"] != null ? int.Parse(query["count"], CultureInfo.InvariantCulture) : 10;
            var chosen = posts.Where(p => p.Timestamp < before && p.Timestamp > after).OrderByDescending(p => p.Timestamp).Take(count).ToList();
            return new XElement("updates", new XAttribute("total", chosen.Count), chosen.Select(UpdateXml));
        }

        /// <summary>The JSON form of an XML answer (format=json): elements become camel-cased members.</summary>
        private static JToken Json(XElement element)
        {
            string Name(string xml) => Regex.Replace(xml, "-([a-z])", m => m.Groups[1].Value.ToUpperInvariant());
            if (!element.HasElements)
            {
                return element.Value;
            }
            if (element.Name == "updates")
            {
                return new JObject { ["_total"] = element.Elements().Count(), ["values"] = new JArray(element.Elements().Select(Json)) };
            }
            return new JObject(element.Elements().Select(e => new JProperty(Name(e.Name.LocalName), Json(e))));
        }

        private static string Error(int status, string message)
        {
            return new XElement("error", new XElement("status", status), new XElement("message", message)).ToString();
        }

        #endregion

        private static void Send(HttpListenerResponse response, int status, string description, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            response.StatusCode = status;
            response.StatusDescription = description;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
