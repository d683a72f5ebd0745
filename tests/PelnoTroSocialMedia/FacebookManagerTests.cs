using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using CommunicationProviders.Providers.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;
using GarviDex.Objects;
using GUI.Accounts.Commanders;
using PelnoTro.SocialMedia.Facebook;
using Xunit;

namespace Tests.PelnoTroSocialMedia
{
    // The profile's Facebook account started by its commander, as the main window and the service do, against the stand-in.
    public class FacebookManagerTests : IDisposable
    {
        private readonly SocialServer.FacebookService _service = new SocialServer.FacebookService();
        private readonly FacebookAccountCommander _commander = new FacebookAccountCommander();

        public FacebookManagerTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _service.AddUser("fiona", "Fiona Fox");
            _service.AddUser("gus", "Gus Gray");
            _service.Befriend("fiona", "gus");
            _service.Start(port);
            FacebookManager.RApiUrl = "http://127.0.0.1:" + port;
        }

        public void Dispose()
        {
            _commander.SetAccountsOffline();
            _service.Stop();
        }

        private static void SaveAccount(string userId, string token)
        {
            var accounts = Tests.GUIProfile.ClientProfile.Load().Facebook;
            accounts.Clear();
            accounts.Add(new TorbeLioFB { UserID = userId, Password = token, Enabled = true });
        }

        [Fact]
        public void AccountSignsInFromItsCommanderAndItsFeedArrives()
        {
            _service.Publish("gus", "Gus's news");
            var posts = new BlockingCollection<FacebookPost>();
            FacebookManager.Instance.OnTimeLineEvent += (s, e) => posts.Add(e.Data);
            SaveAccount("fiona", _service.Grant("fiona"));

            _commander.SetAccountsOnline();

            var account = FacebookProvider.GetInstance.GetFacebookAccount("fiona");
            Assert.True(account.Connected);
            Assert.Equal("Fiona Fox", account.DisplayName);
            FacebookPost post;
            Assert.True(posts.TryTake(out post, 15000));
            Assert.Equal("Gus's news", post.Text);
            Assert.Equal("Gus Gray", post.User.FullName);
        }

        [Fact]
        public void AWrongTokenIsRefusedAndTheTokenFixedInTheProfileSignsInOnReconnect()
        {
            int refused = 0;
            FacebookManager.Instance.OnInvalidToken += (s, e) => refused++;
            SaveAccount("fiona", "forged");

            _commander.SetAccountsOnline();

            Assert.Equal(1, refused);
            Assert.False(FacebookProvider.GetInstance.GetFacebookAccount("fiona").Connected);

            SaveAccount("fiona", _service.Grant("fiona"));
            _commander.ReconnectAccounts();

            Assert.True(FacebookProvider.GetInstance.GetFacebookAccount("fiona").Connected);
        }
    }
}
