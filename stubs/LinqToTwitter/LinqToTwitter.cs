/*
 * Stand-in for the LinqToTwitter library, which no registry here serves: only the members that
 * PelnoTro.SocialMedia calls. Queries are read from their Where clause (equality tests joined
 * by &&) and sent as Twitter REST 1.1 requests over plain HTTP, signed by RestSharp's OAuth 1.0a
 * authenticator; the user stream reads the streaming endpoint line by line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;
using RestSharp;
using RestSharp.Authenticators;

namespace LinqToTwitter
{
    public class InMemoryCredentials
    {
        public string ConsumerKey { get; set; }
        public string ConsumerSecret { get; set; }
        public string OAuthToken { get; set; }
        /// <summary>The access token's secret.</summary>
        public string AccessToken { get; set; }
    }

    public class PinAuthorizer
    {
        public InMemoryCredentials Credentials { get; set; }
    }

    public enum StatusType { Home, User, Mentions, Show }

    public enum AccountType { Verify_Credentials }

    public enum UserStreamType { User }

    public enum TwitterErrorStatus { Success, RequestProcessingException, TwitterApiError }

    public class UserIdentifier
    {
        public string UserID { get; set; }
        public string ScreenName { get; set; }
    }

    public class User
    {
        public User() { }

        public User(JToken json)
        {
            Identifier = new UserIdentifier { UserID = (string)json["id_str"], ScreenName = (string)json["screen_name"] };
            Name = (string)json["name"];
            ProfileImageUrl = (string)json["profile_image_url"];
        }

        public UserIdentifier Identifier { get; set; }
        public string Name { get; set; }
        public string ProfileImageUrl { get; set; }
    }

    public class Status
    {
        public Status() { }

        public Status(JToken json)
        {
            StatusID = (ulong)json["id"];
            CreatedAt = ParseDate((string)json["created_at"]);
            Text = (string)json["text"];
            User = new User(json["user"]);
            Favorited = (bool?)json["favorited"] ?? false;
            Truncated = (bool?)json["truncated"] ?? false;
            Retweeted = (bool?)json["retweeted"] ?? false;
            InReplyToStatusID = (ulong?)json["in_reply_to_status_id"] ?? 0;
            InReplyToUserID = (ulong?)json["in_reply_to_user_id"] ?? 0;
            InReplyToScreenName = (string)json["in_reply_to_screen_name"];
        }

        // Query fields
        public StatusType Type { get; set; }
        public long SinceID { get; set; }
        public long MaxID { get; set; }
        public int Count { get; set; }

        public ulong StatusID { get; set; }
        public DateTime CreatedAt { get; set; }
        public string Text { get; set; }
        public User User { get; set; }
        public bool Favorited { get; set; }
        public bool Truncated { get; set; }
        public bool Retweeted { get; set; }
        public ulong InReplyToStatusID { get; set; }
        public ulong InReplyToUserID { get; set; }
        public string InReplyToScreenName { get; set; }

        public override string ToString()
        {
            return string.Format("[{0}] @{1}: {2}", StatusID, User != null ? User.Identifier.ScreenName : null, Text);
        }

        /// <summary>Twitter's date form, e.g. "Wed Aug 27 13:08:45 +0000 2008".</summary>
        internal static DateTime ParseDate(string text)
        {
            var parts = text.Split(' ');
            var offset = parts[4].Insert(3, ":");
            var iso = string.Join(" ", parts[0], parts[1], parts[2], parts[3], offset, parts[5]);
            return DateTimeOffset.ParseExact(iso, "ddd MMM dd HH:mm:ss zzz yyyy", CultureInfo.InvariantCulture).UtcDateTime;
        }
    }

    public class Account
    {
        public AccountType Type { get; set; }
        public User User { get; set; }
    }

    public class StreamContent
    {
        public TwitterErrorStatus Status { get; internal set; }
        public string Content { get; internal set; }
        public Exception Error { get; internal set; }
    }

    /// <summary>
    /// A user stream that is open: a background thread hands every line the server sends
    /// (blank keep-alive lines too) to the callback, until CloseStream.
    /// </summary>
    public class UserStream
    {
        private HttpWebRequest _request;
        private volatile bool _closed;

        public UserStreamType Type { get; set; }

        internal void Open(HttpWebRequest request, Action<StreamContent> callback)
        {
            _request = request;
            var thread = new Thread(() => Read(callback)) { IsBackground = true, Name = "UserStream" };
            thread.Start();
        }

        private void Read(Action<StreamContent> callback)
        {
            try
            {
                using (var response = (HttpWebResponse)_request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    string line;
                    while (!_closed && (line = reader.ReadLine()) != null)
                    {
                        callback(new StreamContent { Status = TwitterErrorStatus.Success, Content = line.Trim() });
                    }
                }
                if (!_closed)
                {
                    callback(new StreamContent { Status = TwitterErrorStatus.RequestProcessingException, Error = new IOException("The stream was closed by the server") });
                }
            }
            catch (Exception ex)
            {
                if (!_closed)
                {
                    var status = ex is WebException && ((WebException)ex).Response != null ? TwitterErrorStatus.TwitterApiError : TwitterErrorStatus.RequestProcessingException;
                    callback(new StreamContent { Status = status, Error = ex });
                }
            }
        }

        public void CloseStream()
        {
            _closed = true;
            _request.Abort();
        }
    }

    public class TwitterQueryException : Exception
    {
        public TwitterQueryException(string message, int errorCode, string httpError) : base(message)
        {
            ErrorCode = errorCode;
            HttpError = httpError;
        }

        /// <summary>Twitter's error code, e.g. 88 for a rate limit.</summary>
        public int ErrorCode { get; private set; }

        /// <summary>The HTTP status text, e.g. "Too Many Requests".</summary>
        public string HttpError { get; private set; }
    }

    public class TwitterContext : IDisposable
    {
        public TwitterContext(PinAuthorizer authorizer)
        {
            Authorizer = authorizer;
            BaseUrl = "https://api.twitter.com/1.1/";
            StreamingUrl = "https://userstream.twitter.com/1.1/";
        }

        public PinAuthorizer Authorizer { get; private set; }

        /// <summary>Address of the REST API (…/1.1/).</summary>
        public string BaseUrl { get; set; }

        /// <summary>Address of the user stream API (…/1.1/).</summary>
        public string StreamingUrl { get; set; }

        public TwitterQueryable<Status> Status { get { return new TwitterQueryable<Status>(this, QueryStatus); } }

        public TwitterQueryable<Account> Account { get { return new TwitterQueryable<Account>(this, QueryAccount); } }

        public TwitterQueryable<UserStream> UserStream { get { return new TwitterQueryable<UserStream>(this, null); } }

        public void Dispose()
        {
        }

        private IEnumerable<Status> QueryStatus(IDictionary<string, object> where)
        {
            object type;
            if (!where.TryGetValue("Type", out type) || (StatusType)type != StatusType.Home)
            {
                throw new NotSupportedException("Only the home timeline is served");
            }

            var request = new RestRequest("statuses/home_timeline.json", Method.GET);
            AddIfSet(request, where, "SinceID", "since_id");
            AddIfSet(request, where, "MaxID", "max_id");
            AddIfSet(request, where, "Count", "count");
            return JArray.Parse(Execute(BaseUrl, request)).Select(t => new Status(t)).ToList();
        }

        private IEnumerable<Account> QueryAccount(IDictionary<string, object> where)
        {
            var request = new RestRequest("account/verify_credentials.json", Method.GET);
            var user = new User(JObject.Parse(Execute(BaseUrl, request)));
            return new[] { new Account { Type = AccountType.Verify_Credentials, User = user } };
        }

        internal UserStream OpenUserStream(Action<StreamContent> callback)
        {
            var client = CreateClient(StreamingUrl);
            var request = new RestRequest("user.json", Method.GET);
            client.Authenticator.Authenticate(client, request);
            var web = (HttpWebRequest)WebRequest.Create(client.BuildUri(request));
            web.Headers[HttpRequestHeader.Authorization] = (string)request.Parameters.First(p => p.Name == "Authorization").Value;
            web.Timeout = Timeout.Infinite;
            web.ReadWriteTimeout = Timeout.Infinite;
            var stream = new UserStream { Type = UserStreamType.User };
            stream.Open(web, callback);
            return stream;
        }

        private static void AddIfSet(RestRequest request, IDictionary<string, object> where, string field, string parameter)
        {
            object value;
            if (where.TryGetValue(field, out value) && Convert.ToInt64(value) != 0)
            {
                request.AddParameter(parameter, Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        private RestClient CreateClient(string url)
        {
            var credentials = Authorizer.Credentials;
            return new RestClient(url)
            {
                Authenticator = OAuth1Authenticator.ForProtectedResource(credentials.ConsumerKey, credentials.ConsumerSecret, credentials.OAuthToken, credentials.AccessToken)
            };
        }

        private string Execute(string url, RestRequest request)
        {
            var client = CreateClient(url);
            var response = client.Execute(request);
            if (response.ResponseStatus != ResponseStatus.Completed)
            {
                throw new TwitterQueryException(response.ErrorMessage, 0, null);
            }
            if (response.StatusCode != HttpStatusCode.OK)
            {
                int code = 0;
                string message = response.StatusDescription;
                try
                {
                    var error = JObject.Parse(response.Content)["errors"][0];
                    code = (int)error["code"];
                    message = (string)error["message"];
                }
                catch (Exception)
                {
                }
                throw new TwitterQueryException(message, code, response.StatusDescription);
            }
            return response.Content;
        }
    }

    /// <summary>A table of the context; Where reads the equality tests of the query.</summary>
    public class TwitterQueryable<T>
    {
        private readonly TwitterContext _context;
        private readonly Func<IDictionary<string, object>, IEnumerable<T>> _run;

        internal TwitterQueryable(TwitterContext context, Func<IDictionary<string, object>, IEnumerable<T>> run)
        {
            _context = context;
            _run = run;
        }

        public TwitterQuery<T> Where(Expression<Func<T, bool>> predicate)
        {
            var values = new Dictionary<string, object>();
            Read(predicate.Body, values);
            return new TwitterQuery<T>(_context, () => _run(values));
        }

        private static void Read(Expression expression, IDictionary<string, object> values)
        {
            var binary = expression as BinaryExpression;
            if (binary != null && binary.NodeType == ExpressionType.AndAlso)
            {
                Read(binary.Left, values);
                Read(binary.Right, values);
                return;
            }
            if (binary != null && binary.NodeType == ExpressionType.Equal)
            {
                var member = Strip(binary.Left) as MemberExpression;
                if (member != null && member.Expression is ParameterExpression)
                {
                    values[member.Member.Name] = Expression.Lambda(Strip(binary.Right)).Compile().DynamicInvoke();
                    return;
                }
            }
            throw new NotSupportedException("Unsupported query clause: " + expression);
        }

        private static Expression Strip(Expression expression)
        {
            while (expression.NodeType == ExpressionType.Convert)
            {
                expression = ((UnaryExpression)expression).Operand;
            }
            return expression;
        }
    }

    /// <summary>A query that runs when it is enumerated.</summary>
    public class TwitterQuery<T> : IEnumerable<T>
    {
        internal readonly TwitterContext Context;
        private readonly Func<IEnumerable<T>> _run;

        internal TwitterQuery(TwitterContext context, Func<IEnumerable<T>> run)
        {
            Context = context;
            _run = run;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _run().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class StreamingExtensions
    {
        /// <summary>Opens the user stream when the query is enumerated; each message goes to the callback.</summary>
        public static TwitterQuery<UserStream> StreamingCallback(this TwitterQuery<UserStream> query, Action<StreamContent> callback)
        {
            return new TwitterQuery<UserStream>(query.Context, () => new[] { query.Context.OpenUserStream(callback) });
        }
    }
}
