using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CommunicationProviders.Providers.LinkedIn;
using ElleLia.Enums;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.LinkedIn;
using ElleLia.SocialMedia.Manager;
using PelnoTro.SocialMedia.LinkedIn;
using Xunit;

namespace Tests.CommunicationProviders
{
    // A LinkedIn timeline read through the provider's account, against the social stand-in on 127.0.0.1.
    [Collection("SocialServer")]
    public class TimelineTests : IDisposable
    {
        private const string Key = "test-consumer";
        private readonly SocialServer.SocialServer _server = new SocialServer.SocialServer();

        // The program's manager reads with the app's keys behind the licence check, into a WPF
        // collection; this one reads with the stand-in's consumer into a list.
        private class TestManager : AbstractSocialManager
        {
            public readonly List<LinkedInPost> Posts = new List<LinkedInPost>();
            public readonly ManualResetEventSlim Read = new ManualResetEventSlim();
            public Client Started;

            public class Client : ISocialManagerClient
            {
                private readonly TestManager _manager;
                public Client(TestManager manager) { _manager = manager; }
                public AccessToken AuthToken { get; set; }
                public bool IsStarted { get; private set; }

                public void Start()
                {
                    IsStarted = true;
                    _manager.Started = this;
                    var processor = new LinkedInTimelineProcessor(new RestHelper(Key, "test-consumer-secret") { AccessToken = AuthToken }, new LinkedInParser());
                    processor.OnIncomingUpdates += (s, e) => { lock (_manager.Posts) _manager.Posts.AddRange(e.Data); _manager.Read.Set(); };
                    processor.UpdateTimeline();
                }

                public void Stop() { IsStarted = false; }
            }

            protected override ISocialManagerClient CreateClient(AccessToken token)
            {
                return new Client(this) { AuthToken = token };
            }
        }

        public TimelineTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server.AddConsumer(Key, "test-consumer-secret");
            _server.AddMember("dave", "Dave Dunn");
            _server.AddMember("erin", "Erin Eyre");
            _server.Follow("dave", "erin");
            _server.Start(port);
            RestHelper.RApiUrl = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            _server.Stop();
        }

        [Fact]
        public void LinkedInTimeline_IsReadWhileOnline()
        {
            _server.Publish("erin", "Erin's news");
            var manager = new TestManager();
            var provider = new LinkedinTimelineProvider { Manager = manager };
            var grant = _server.Grant(Key, "dave");

            var account = provider.CreateLinkedinTimelineAccount("dave", string.Empty);
            account.AccessToken = grant[0];
            account.SecretToken = grant[1];
            Assert.Null(manager.Started);
            account.SetStatus(EnuBuddyStatus.ONLINE);

            Assert.True(manager.Read.Wait(15000));
            lock (manager.Posts) Assert.Equal("Erin's news", manager.Posts.Single().Text);

            provider.DestroyLinkedinTimelineAccount("dave");
            Assert.False(manager.Started.IsStarted);
        }
    }
}
