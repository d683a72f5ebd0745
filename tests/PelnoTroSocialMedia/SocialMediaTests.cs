using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.GPlus;
using ElleLia.SocialMedia.LinkedIn;
using ElleLia.SocialMedia.Twitter;
using Google.Apis.Plus.v1.Data;
using LinqToTwitter;
using Newtonsoft.Json;
using PelnoTro.SocialMedia.Dropbox;
using PelnoTro.SocialMedia.GPlus;
using PelnoTro.SocialMedia.Infrastructure;
using PelnoTro.SocialMedia.LinkedIn;
using PelnoTro.SocialMedia.Twitter;
using PelnoTro.SocialMedia.Twitter.Stream;
using Xunit;

namespace Tests.PelnoTroSocialMedia
{
    /// <summary>The LinkedIn/Twitter stand-in on 127.0.0.1, with the clients' address settings pointed at it.</summary>
    public class SocialFixture : IDisposable
    {
        public const string Key = "test-consumer";
        public const string Secret = "test-consumer-secret";
        public readonly SocialServer.SocialServer Server = new SocialServer.SocialServer();
        public readonly string Url;

        public SocialFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server.AddConsumer(Key, Secret);
            Server.AddMember("alice", "Alice Able", new byte[] { 1, 2, 3 });
            Server.AddMember("bob", "Bob Baker");
            Server.AddMember("carol", "Carol Cole");
            Server.AddMember("dave", "Dave Dunn");
            Server.AddMember("erin", "Erin Eyre");
            Server.Follow("alice", "bob");
            Server.Follow("dave", "erin");
            Server.Start(int.Parse(Url.Substring(Url.LastIndexOf(':') + 1)));
            RestHelper.RApiUrl = Url + "/";
            TwitterGlobal.RTwitterApiUrl = Url;
            TwitterGlobal.RTwitterStreamUrl = Url;
            TwitterGlobal.RTwitterConsumerKey = Key;
            TwitterGlobal.RTwitterConsumerSecret = Secret;
            DropboxManager.RApiUrl = DropboxManager.RWebUrl = Url;
            DropboxManager.RConsumerKey = Key;
            DropboxManager.RConsumerSecret = Secret;
        }

        public TwitterContext Context(string[] token)
        {
            var auth = new PinAuthorizer { Credentials = new InMemoryCredentials { ConsumerKey = Key, ConsumerSecret = Secret, OAuthToken = token[0], AccessToken = token[1] } };
            return new TwitterContext(auth) { BaseUrl = Url + "/1.1/", StreamingUrl = Url + "/1.1/" };
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [Collection("SocialServer")]
    public class SocialMediaTests : IClassFixture<SocialFixture>
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);
        private readonly SocialFixture _f;

        public SocialMediaTests(SocialFixture fixture)
        {
            _f = fixture;
        }

        private static AccessToken Token(string[] grant)
        {
            return new AccessToken { Token = grant[0], TokenSecret = grant[1] };
        }

        private LinkedInTimelineProcessor LinkedInTimelineOf(string member, List<LinkedInPost> received, ManualResetEventSlim done)
        {
            var helper = new RestHelper(SocialFixture.Key, SocialFixture.Secret) { AccessToken = Token(_f.Server.Grant(SocialFixture.Key, member)) };
            var processor = new LinkedInTimelineProcessor(helper, new LinkedInParser());
            processor.OnIncomingUpdates += (s, e) => { lock (received) received.AddRange(e.Data); done.Set(); };
            return processor;
        }

        [Fact]
        public void LinkedInTimelineIsLoadedThenOlderUpdates()
        {
            _f.Server.Publish("dave", "Dave's own status");
            for (int i = 1; i <= 27; i++) _f.Server.Publish("erin", "Erin's status " + i);
            _f.Server.Publish("carol", "not in dave's network");
            var received = new List<LinkedInPost>();
            var done = new ManualResetEventSlim();
            var processor = LinkedInTimelineOf("dave", received, done);

            processor.UpdateTimeline();

            Assert.True(done.Wait(Wait));
            Thread.Sleep(300);
            LinkedInPost[] posts;
            lock (received) { posts = received.ToArray(); received.Clear(); }
            Assert.Equal(25, posts.Length);
            Assert.Equal("Erin's status 27", ((LinkedInStatUpdate)posts[0]).CurrentStatus);
            Assert.Equal("Erin's status 3", ((LinkedInStatUpdate)posts[24]).CurrentStatus);
            Assert.All(posts, p => Assert.Equal("Erin Eyre", p.User.FullName));
            Assert.True(posts[0].Timestamp > posts[1].Timestamp);
            Assert.StartsWith("STAT-", posts[0].IdStr);

            var more = new ManualResetEventSlim();
            processor.LoadMore(() => more.Set());

            Assert.True(more.Wait(Wait));
            lock (received) posts = received.ToArray();
            Assert.Equal(new[] { "Erin's status 2", "Erin's status 1", "Dave's own status" }, posts.Select(p => p.Text).ToArray());
        }

        [Fact]
        public void LinkedInOwnUpdatesAreLoadedWithoutNetworkUpdates()
        {
            _f.Server.AddMember("hank", "Hank Hill");
            _f.Server.Publish("hank", "Hank's own status");
            var received = new List<LinkedInPost>();
            var done = new ManualResetEventSlim();
            var processor = LinkedInTimelineOf("hank", received, done);

            processor.UpdateTimeline();

            Assert.True(done.Wait(Wait));
            lock (received) Assert.Equal("Hank's own status", received.Single().Text);
        }

        [Fact]
        public void LinkedInErrorsAreReported()
        {
            var validator = new LinkedInTokenValidator(SocialFixture.Key, SocialFixture.Secret);
            Assert.True(validator.Validate(Token(_f.Server.Grant(SocialFixture.Key, "carol"))));
            Assert.False(validator.Validate(new AccessToken { Token = "forged", TokenSecret = "x" }));
            Assert.Contains("invalid or has expired", validator.LastErrorDescription);

            var helper = new RestHelper(SocialFixture.Key, SocialFixture.Secret) { AccessToken = Token(_f.Server.Grant(SocialFixture.Key, "alice")) };
            string limit = null;
            helper.OnLimitRateExceptionEvent += (s, e) => limit = e.Data;
            _f.Server.RequestBudget = 0;
            try
            {
                var response = helper.CreateRestClient().Execute(helper.CreateGetRequest("/v1/people/~/network/updates"));
                helper.ProcessError(response);
            }
            finally
            {
                _f.Server.RequestBudget = int.MaxValue;
            }
            Assert.Equal("Throttle limit for calls to this resource is reached.", limit);
        }

        [Fact]
        public void LinkedInParserReadsSampleUpdates()
        {
            const string person = "<person><id>p1</id><first-name>Dan</first-name><last-name>Doe</last-name>"
                + "<site-standard-profile-request><url>http://example.invalid/p1</url></site-standard-profile-request></person>";
            string Update(string type, string content, long ts) =>
                $"<update><timestamp>{ts}</timestamp><update-key>{type}-{ts}</update-key><update-type>{type}</update-type>"
                + $"<update-content>{content}</update-content><is-commentable>true</is-commentable><is-likable>true</is-likable>"
                + "<is-liked>false</is-liked><num-likes>3</num-likes></update>";
            var xml = "<updates>"
                + Update("SHAR", "<person><id>p1</id><site-standard-profile-request><url>u</url></site-standard-profile-request>"
                    + "<current-share><share><id>s1</id><first-name>Sam</first-name><last-name>Poe</last-name><comment>Worth it</comment><content><description>Read this</description><title>A title</title>"
                    + "<submitted-url>http://example.invalid/a</submitted-url><image-url>http://example.invalid/a.png</image-url></content>" + "</share></current-share></person>", 3000)
                + Update("CONN", "<person><id>p1</id><first-name>Dan</first-name><site-standard-profile-request><url>u</url></site-standard-profile-request>"
                    + "<connections><person><id>p2</id><first-name>Eve</first-name><last-name>Ng</last-name></person></connections></person>", 2000)
                + Update("VIRL", person, 1500)
                + Update("PROF", person, 1000)
                + Update("CONN", "<person><id>p1</id><site-standard-profile-request><url>u</url></site-standard-profile-request><connections/></person>", 500)
                + "</updates>";

            var posts = new LinkedInParser().Parse(xml).ToList();

            Assert.Equal(2, posts.Count);
            var share = Assert.IsType<LinkedInSharUpdate>(posts[0]);
            Assert.Equal("A title", share.Title);
            Assert.Equal("http://example.invalid/a", share.SubmittedUrl);
            Assert.Equal("http://example.invalid/a.png", share.SubmittedImageUrl);
            Assert.Equal("Worth it", share.Text);
            Assert.Equal("Sam Poe", share.User.FullName);
            Assert.Equal(3, share.NumLikes);
            var conn = Assert.IsType<LinkedInConnUpdate>(posts[1]);
            Assert.Equal("Eve Ng", conn.Connections.Single().FullName);
        }

        [Fact]
        public void TwitterSignInAndTokenValidation()
        {
            _f.Server.BrowserUser = "carol";
            var authenticator = SocialManagerFactory.GetAuthenticator("twitter");

            var uri = authenticator.StartAuthentication();
            string page;
            using (var browser = new WebClient()) page = browser.DownloadString(uri);
            var token = authenticator.FinishAuthentication(authenticator.CheckPin(page));

            Assert.Equal(_f.Server.MemberId("carol"), token.Id);
            Assert.Equal(token.Id, authenticator.GetUserName(token));
            var validator = SocialManagerFactory.GetValidator("twitter");
            Assert.True(validator.Validate(token));
            Assert.False(validator.Validate(new AccessToken { Token = "forged", TokenSecret = "x" }));
            Assert.Equal("Invalid or expired token.", validator.LastErrorDescription);
            authenticator.StartAuthentication();
            Assert.Throws<DotNetOpenAuth.Messaging.ProtocolException>(() => authenticator.FinishAuthentication("00000"));
        }

        private static List<TwitterPost> Collect(TweetProcessor processor, int count, Action start)
        {
            var received = new List<TwitterPost>();
            var done = new ManualResetEventSlim();
            EventHandler<SocialPostEventArgs> handler = (s, e) => { lock (received) { received.Add((TwitterPost)e.Post); if (received.Count >= count) done.Set(); } };
            processor.OnTweetReceived += handler;
            start();
            Assert.True(done.Wait(Wait), "tweets received: " + received.Count);
            Thread.Sleep(200);
            processor.OnTweetReceived -= handler;
            lock (received) return received.ToList();
        }

        [Fact]
        public void TwitterHomeTimelineIsLoadedThenOnlyNewTweets()
        {
            var token = _f.Server.Grant(SocialFixture.Key, "alice");
            _f.Server.Publish("alice", "hello from alice");
            _f.Server.Publish("bob", "hello from bob");
            var processor = new TweetProcessor(new TwitterUsersContainer(), () => _f.Context(token), ex => { });

            var first = Collect(processor, 2, () => processor.LoadLastTweets());
            Assert.Contains(first, p => p.Text == "hello from alice" && p.User.FullName == "Alice Able" && p.User.Avatar.SequenceEqual(new byte[] { 1, 2, 3 }));
            Assert.Contains(first, p => p.Text == "hello from bob" && p.User.BuddyName == "bob");
            Assert.Equal(first.Max(p => p.Id), processor.LastReceivedTweetId);

            _f.Server.Publish("bob", "newer from bob");
            var second = Collect(processor, 1, () => processor.LoadLastTweets());
            Assert.Equal(new[] { "newer from bob" }, second.Select(p => p.Text).ToArray());
        }

        [Fact]
        public void TwitterPreviousTweetsAreOnlyOlderOnes()
        {
            _f.Server.AddMember("ivan", "Ivan Ives");
            _f.Server.AddMember("judy", "Judy Jones");
            _f.Server.Follow("ivan", "judy");
            for (int i = 1; i <= 22; i++) _f.Server.Publish("judy", "judy " + i);
            var token = _f.Server.Grant(SocialFixture.Key, "ivan");
            var processor = new TweetProcessor(new TwitterUsersContainer(), () => _f.Context(token), ex => { });
            Assert.Equal(20, Collect(processor, 20, () => processor.LoadLastTweets()).Count);

            var older = Collect(processor, 2, () => processor.LoadPreviousTweets((requested, loaded) => { }));

            Assert.Equal(new[] { "judy 1", "judy 2" }, older.Select(p => p.Text).ToArray());
        }

        [Fact]
        public void TwitterRateLimitIsReported()
        {
            var token = _f.Server.Grant(SocialFixture.Key, "alice");
            var processor = new TweetProcessor(new TwitterUsersContainer(), () => _f.Context(token), ex => { });
            var limit = new ManualResetEventSlim();
            string message = null;
            processor.OnLimitRateExceptionEvent += (s, e) => { message = e.Data; limit.Set(); };
            _f.Server.RequestBudget = 0;
            try
            {
                processor.LoadLastTweets();
                Assert.True(limit.Wait(Wait));
            }
            finally
            {
                _f.Server.RequestBudget = int.MaxValue;
            }
            Assert.Equal("Rate limit exceeded", message);
        }

        [Fact]
        public void TwitterUserStreamDeliversNewTweets()
        {
            var token = _f.Server.Grant(SocialFixture.Key, "alice");
            var processor = new TweetProcessor(new TwitterUsersContainer(), () => _f.Context(token), ex => { });
            var stream = new TwitterUserStream(_f.Context(token), new TwitterStreamProcessor(processor), () => { });
            try
            {
                var tweets = Collect(processor, 1, () =>
                {
                    stream.StartStream();
                    Assert.True(stream.IsStreaming);
                    Thread.Sleep(500);
                    _f.Server.Publish("bob", "live from bob");
                });
                Assert.Equal("live from bob", tweets.Single().Text);
            }
            finally
            {
                stream.StopStream();
            }
        }

        [Fact]
        public void GPlusParserReadsSampleActivity()
        {
            var person = JsonConvert.DeserializeObject<Person>("{\"id\":\"g1\",\"displayName\":\"Gina\",\"url\":\"http://example.invalid/g1\",\"image\":{\"url\":null}}");
            var activity = JsonConvert.DeserializeObject<Activity>(@"{""id"":""a1"",""title"":""Trip"",""url"":""http://example.invalid/a1"",""updated"":""2014-03-01T10:00:00Z"",
                ""object"":{""content"":""Look &amp; see<br />more"",""attachments"":[
                  {""objectType"":""photo"",""image"":{""url"":""http://example.invalid/p.jpg"",""width"":40,""height"":30}},
                  {""objectType"":""album"",""displayName"":""Album"",""url"":""http://example.invalid/al"",""thumbnails"":[{""image"":{""url"":""http://example.invalid/t.jpg"",""width"":5,""height"":6}}]}]}}");

            var post = (GPlusPost)new GPlusParser().Parse(activity, person);

            Assert.Equal("a1", post.IdStr);
            Assert.Equal("Gina", post.User.FullName);
            Assert.Equal("Look & see" + Environment.NewLine + "more", post.Text);
            Assert.Equal(new[] { AttachmentType.Photo, AttachmentType.Album }, post.Attacments.Select(a => a.Type).ToArray());
            Assert.Equal(40, post.Attacments[0].Width);
            Assert.Equal("http://example.invalid/al", post.Attacments[1].AlbumUrl);
        }

        [Fact]
        public void GoogleRateLimitErrorIsRecognised()
        {
            var ex = new Google.GoogleApiRequestException("quota")
            {
                RequestError = new Google.RequestError { Code = 403, Message = "User Rate Limit Exceeded", Errors = new[] { new Google.SingleError { Reason = "userRateLimitExceeded" } } }
            };
            var status = SocialMediaErrorManager.HandlerException(ex);
            Assert.Equal(ErrorType.RateLimitExceeded, status.ExceptionType);
            Assert.Equal("User Rate Limit Exceeded", status.Message);
        }

        [Fact]
        public void LinkedInKeysStayBehindTheLicenceCheck()
        {
            Assert.Throws<TypeInitializationException>(() => SocialManagerFactory.GetAuthenticator("linkedin"));
        }
    
        /// <summary>The sign-in window: the user opens the page and allows the app.</summary>
        private class Browser : IDropboxAuthDialog
        {
            public Uri AuthUri { get; set; }
            public bool Success { get; private set; }

            public void StartDialog()
            {
                using (var client = new WebClient()) Success = client.DownloadString(AuthUri).Contains("allowed the app");
            }
        }

        [Fact]
        public void DropboxSignInThenLoginAndLogout()
        {
            _f.Server.BrowserUser = "erin";
            var manager = DropboxManager.Instance;
            var messages = new List<string>();
            manager.OnConnectionStatusChanged += (s, e) => messages.Add(e.Data);

            var token = manager.RunOAuthProcedure(new Browser());
            Assert.Equal("Erin Eyre", token.UserName);

            manager.Login(token.Token, token.TokenSecret);
            Assert.True(manager.Connected);
            Assert.Equal("Erin Eyre", manager.DisplayName);
            manager.Logout();
            Assert.False(manager.Connected);
            manager.Login("forged", "x");
            Assert.False(manager.Connected);
            Assert.Equal("Unauthorized", manager.Error);
            Assert.Equal(3, messages.Count);

            Assert.True(DropBoxHelper.IsDropBoxLink("https://www.dropbox.com/s/abc/file.txt"));
            Assert.False(DropBoxHelper.IsDropBoxLink("https://dropbox.com.example.invalid/s/abc"));
        }
    }
}
