/*
 * Stand-in for the Facebook web (Graph) API, as far as PelnoTro.SocialMedia's FacebookManager calls it: the signed-in
 * user (GET /me) and his news feed (GET /me/home, newest first, with since/until/limit). Plain HTTP on
 * 127.0.0.1 at its own port; the client reaches it through its setting (FacebookManager.RApiUrl,
 * application setting FacebookApiUrl).
 * It keeps its own users, who is friends with whom, their posts and the access tokens users gave.
 * A token it did not give is refused with the OAuthException the API gives (code 190).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace SocialServer
{
    public class FacebookService
    {
        private class User
        {
            public string Id;
            public string Username;
            public string Name;
            public readonly HashSet<User> Friends = new HashSet<User>();
        }

        private class Post
        {
            public string Id;
            public long Time;
            public User From;
            public string Message;
        }

        private readonly object _lock = new object();
        private readonly Dictionary<string, User> _users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, User> _tokens = new Dictionary<string, User>();
        private readonly List<Post> _posts = new List<Post>();
        private HttpListener _listener;
        private long _lastTime;

        public void AddUser(string username, string name)
        {
            lock (_lock)
            {
                _users[username] = new User { Id = (100000 + _users.Count).ToString(CultureInfo.InvariantCulture), Username = username, Name = name };
            }
        }

        public void Befriend(string username, string friend)
        {
            lock (_lock)
            {
                _users[username].Friends.Add(_users[friend]);
                _users[friend].Friends.Add(_users[username]);
            }
        }

        /// <summary>An access token the user gave the app (a saved account).</summary>
        public string Grant(string username)
        {
            lock (_lock)
            {
                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = _users[username];
                return token;
            }
        }

        public string UserId(string username)
        {
            lock (_lock) return _users[username].Id;
        }

        /// <summary>Posts on the user's wall; returns the post's id. Each post is at least a second after the last.</summary>
        public string Publish(string username, string message)
        {
            lock (_lock)
            {
                var from = _users[username];
                _lastTime = Math.Max(_lastTime + 1, (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
                var post = new Post { Id = from.Id + "_" + (_posts.Count + 1), Time = _lastTime, From = from, Message = message };
                _posts.Add(post);
                return post.Id;
            }
        }

        public void Start(int port)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(() => SocialServer.Listen(_listener, Serve)) { IsBackground = true, Name = "FacebookService" }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var query = context.Request.QueryString;
                var path = context.Request.Url.AbsolutePath.TrimEnd('/');
                lock (_lock)
                {
                    User me;
                    if (!_tokens.TryGetValue(query["access_token"] ?? string.Empty, out me))
                    {
                        Send(response, 400, Error("Invalid OAuth access token.", "OAuthException", 190));
                        return;
                    }
                    switch (path)
                    {
                        case "/me":
                            Send(response, 200, new JObject { ["id"] = me.Id, ["name"] = me.Name, ["username"] = me.Username });
                            return;
                        case "/me/home":
                            Send(response, 200, new JObject { ["data"] = Home(me, query) });
                            return;
                    }
                    Send(response, 404, Error("Unknown path components: " + path, "OAuthException", 2500));
                }
            }
            catch (Exception ex)
            {
                try { Send(response, 500, Error(ex.Message, "Exception", 1)); } catch (Exception) { }
            }
        }

        private JArray Home(User me, System.Collections.Specialized.NameValueCollection query)
        {
            long since = query["since"] != null ? long.Parse(query["since"], CultureInfo.InvariantCulture) : 0;
            long until = query["until"] != null ? long.Parse(query["until"], CultureInfo.InvariantCulture) : long.MaxValue;
            int limit = query["limit"] != null ? int.Parse(query["limit"], CultureInfo.InvariantCulture) : 25;
            var posts = _posts.Where(p => (p.From == me || me.Friends.Contains(p.From)) && p.Time > since && p.Time < until)
                .OrderByDescending(p => p.Time).Take(limit);
            return new JArray(posts.Select(p => new JObject
            {
                ["id"] = p.Id,
                ["from"] = new JObject { ["id"] = p.From.Id, ["name"] = p.From.Name },
                ["message"] = p.Message,
                ["created_time"] = new DateTime(1970, 1, 1).AddSeconds(p.Time).ToString("yyyy-MM-dd'T'HH:mm:ss+0000", CultureInfo.InvariantCulture)
            }));
        }

        private static JObject Error(string message, string type, int code)
        {
            return new JObject { ["error"] = new JObject { ["message"] = message, ["type"] = type, ["code"] = code } };
        }

        private static void Send(HttpListenerResponse response, int status, JObject body)
        {
            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
