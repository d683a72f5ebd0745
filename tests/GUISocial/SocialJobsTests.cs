using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CommunicationProviders;
using CommunicationProviders.Providers.LinkedIn;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Manager;
using ElleLia.SocialMedia.Twitter;
using Google.Apis.Plus.v1.Data;
using GUI.WPF.TimeLine.SchedulePost.DataHelpers;
using GUI.WPF.TimeLine.Twitter;
using GUI.WPF.TimeLine.Twitter.Command;
using PelnoTro.SocialMedia.GPlus;
using PelnoTro.SocialMedia.LinkedIn;
using PelnoTro.SocialMedia.Twitter;
using Tests.PelnoTroSocialMedia;
using Xunit;

namespace Tests.GUISocial
{
    /// <summary>
    /// The program's LinkedIn manager reads its keys behind the licence check (PelnoTro.SocialMedia's LinkedInGlobal): the tests' manager is
    /// that manager with the stand-in's consumer, the code behind the check.
    /// </summary>
    public class LicensedLinkedInManager : LinkedInSocialManager
    {
        protected override ISocialManagerClient CreateClient(AccessToken token)
        {
            return new LinkedInConnector(SocialFixture.Key, SocialFixture.Secret) { AuthToken = token };
        }
    }

    [Collection("SocialServer")]
    public class SocialTimelineTests : IClassFixture<SocialFixture>
    {
        private readonly SocialFixture _f;

        public SocialTimelineTests(SocialFixture fixture)
        {
            _f = fixture;
        }

        private List<TwitterPost> Timeline(string[] token)
        {
            var received = new List<TwitterPost>();
            var done = new ManualResetEventSlim();
            var processor = new TweetProcessor(new TwitterUsersContainer(), () => _f.Context(token), ex => { });
            processor.OnTweetReceived += (s, e) => { lock (received) received.Add((TwitterPost)e.Post); done.Set(); };
            processor.LoadLastTweets();
            Assert.True(done.Wait(15000));
            Thread.Sleep(300);
            lock (received) return received.ToList();
        }

        /// <summary>
        /// The commands of a timeline post (TwitterContainer gives each post a TwitterRepresenter with the manager's commands)
        /// through the signed-in manager. Under Mono the timeline's WPF-bound collection can't take posts from the manager's
        /// threads, so the post comes from a processor of the same account.
        /// </summary>
        [Fact]
        public void Twitter_RetweetAndFavouriteFromTheTimelineReachTheStandIn()
        {
            _f.Server.Publish("bob", "bob's news to share");
            var grant = _f.Server.Grant(SocialFixture.Key, "alice");
            TwitterManager.Instance.Login(new AccessToken { Token = grant[0], TokenSecret = grant[1] });
            try
            {
                var post = Timeline(grant).Single(p => p.Text == "bob's news to share");
                var representer = new TwitterRepresenter(post, TwitterManager.Instance.TwitterCommands, TwitterManager.Instance.Items);
                var done = new CountdownEvent(2);
                ((TwitterRetweetCommand)representer.RetweetCommand).Retwitted += (s, e) => done.Signal();
                ((TwitterFavoriteCommand)representer.FavoriteCommand).OnFavorited += (s, e) => done.Signal();

                representer.RetweetCommand.Execute(null);
                representer.FavoriteCommand.Execute(null);

                Assert.True(done.Wait(15000));
                var timeline = Timeline(grant);
                Assert.True(timeline.Single(p => p.Id == post.Id).IsFavorited);
                Assert.Contains(timeline, p => p.Text == "RT @bob: bob's news to share" && p.User.BuddyName == "alice");
            }
            finally
            {
                TwitterManager.Instance.Logout();
            }
        }

        [Fact]
        public void GPlus_ManagerSignsInWithTheKeptToken()
        {
            GPlusManager.RAuthUrl = GPlusManager.RApiUrl = _f.Url;
            GPlusManager.RClientId = SocialFixture.Key;
            GPlusManager.RClientSecret = SocialFixture.Secret;

            GPlusManager.Instance.Login(_f.Server.GrantGoogle(SocialFixture.Key, "carol"));

            Assert.True(GPlusManager.Instance.Connected);
            Assert.Equal("Carol Cole", GPlusManager.Instance.DisplayName);
            GPlusManager.Instance.Logout();
        }
    }

    [Collection("SocialServer")]
    public class GPlusHubTests : IClassFixture<SocialFixture>
    {
        private readonly SocialFixture _f;

        public GPlusHubTests(SocialFixture fixture)
        {
            _f = fixture;
        }

        /// <summary>
        /// The timeline account's hub connection as GPTimelineAccountCommander drives it: opened and subscribed
        /// (sendHubMessage), then started again at the end of HandleGPTimelineItems; each event parsed as its
        /// HandleHubMessage does. Under Mono the commander's own run stops at its WPF visual log before it subscribes,
        /// and its hand-on to GPlusManager.Items goes through the WPF dispatcher.
        /// </summary>
        [Fact]
        public void GPlus_HubActivitiesBecomePostsAfterTheClosingStart()
        {
            var account = ProviderFactory.GPTimelineProvider.CreateGPTimelineAccount("g-hub", string.Empty);
            var events = new System.Collections.Concurrent.BlockingCollection<string>();
            account.HubMessage += events.Add;
            try
            {
                account.StartHubConnection(_f.Url + "/hub", null);
                for (int i = 0; i < 100 && !account.GetConnected(); i++) Thread.Sleep(100);
                account.SendHubMessage("{ \"auth_email\" : \"alice@test\", \"event\": \"subscribe\", \"role\": \"listener\" }");
                account.StartHubConnection(_f.Url + "/hub", null);

                _f.Server.PublishActivity("alice", "Alice on Google+");

                string data;
                Assert.True(events.TryTake(out data, 15000));
                var message = Newtonsoft.Json.Linq.JObject.Parse(data);
                var post = new GPlusParser().Parse(message["activity"].ToObject<Activity>(), message["person"].ToObject<Person>());
                Assert.Equal("Alice on Google+", post.Text);
                Assert.Equal("Alice Able", post.User.FullName);
                Assert.Equal(new byte[] { 1, 2, 3 }, post.User.Avatar);
                _f.Server.PublishActivity("alice", "Alice again");
                Assert.True(events.TryTake(out data, 15000));
                Assert.Contains("Alice again", data);
            }
            finally
            {
                ProviderFactory.GPTimelineProvider.DestroyGPTimelineAccount("g-hub");
            }
        }
    }

    [Collection("DataStore")]
    public class ScheduledLinkedInPostTests
    {
        public ScheduledLinkedInPostTests(Tests.DataStore.StoreFixture fixture)
        {
        }

        [Fact]
        public void ADueLinkedInPostIsSharedThroughTheSignedInAccount()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new SocialServer.SocialServer();
            server.AddConsumer(SocialFixture.Key, SocialFixture.Secret);
            server.AddMember("sharer", "Sha Rer");
            server.Start(port);
            RestHelper.RApiUrl = "http://127.0.0.1:" + port + "/";
            var provider = ProviderFactory.LinkedinTimelineProvider;
            provider.Manager = new LicensedLinkedInManager();
            var grant = server.Grant(SocialFixture.Key, "sharer");
            var account = provider.CreateLinkedinTimelineAccount("sharer", string.Empty);
            try
            {
                account.AccessToken = grant[0];
                account.SecretToken = grant[1];
                Assert.Equal(SPDataManager.RStatusPosted, Tests.KomnikatorService.ScheduledPostingTests.PostDueNow("LinkedIn"));
            }
            finally
            {
                provider.DestroyLinkedinTimelineAccount("sharer");
                provider.Manager = null;
                server.Stop();
            }
        }
    }
}
