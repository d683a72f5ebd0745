using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DataStore;
using ElleLia.SocialMedia;
using GUI.WPF.TimeLine.SchedulePost.DataHelpers;
using PelnoTro.SocialMedia.Twitter;
using Xunit;

namespace Tests.KomnikatorService
{
    /// <summary>
    /// The service's posting step (SPDataManager.ImmediatelyPost of a due post) through a signed-in Twitter account
    /// and the Twitter stand-in. The service's tick reaches it only after the vendor account's sign-in, whose end
    /// goes through the WPF main view model, which Mono can't load.
    /// </summary>
    [Collection("DataStore")]
    public class ScheduledPostingTests
    {
        public ScheduledPostingTests(Tests.DataStore.StoreFixture fixture)
        {
        }

        [Fact]
        public void ADuePostIsPublishedThroughTheSignedInAccount()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new SocialServer.SocialServer();
            server.AddConsumer("ks-consumer", "ks-secret");
            server.AddMember("poster", "Post Er");
            server.Start(port);
            TwitterGlobal.RTwitterApiUrl = TwitterGlobal.RTwitterStreamUrl = "http://127.0.0.1:" + port;
            TwitterGlobal.RTwitterConsumerKey = "ks-consumer";
            TwitterGlobal.RTwitterConsumerSecret = "ks-secret";
            var grant = server.Grant("ks-consumer", "poster");
            try
            {
                TwitterManager.Instance.Login(new AccessToken { Token = grant[0], TokenSecret = grant[1] });
                Assert.Equal(SPDataManager.RStatusPosted, PostDueNow("Twitter"));
            }
            finally
            {
                TwitterManager.Instance.Logout();
                server.Stop();
            }
        }

        /// <summary>Stores a post due a minute ago for one account of the type, posts the due posts, and gives that account's status.</summary>
        internal static int PostDueNow(string accountType)
        {
            PostInfo post;
            using (var store = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                post = PostInfo.CreatePostInfo(0, "due " + Guid.NewGuid(), string.Empty, DateTime.Now.AddMinutes(-1), "public");
                var account = ScheduledPost.CreateScheduledPost(0, Guid.NewGuid().ToString(), SPDataManager.RStatusWaiting);
                account.AccountType = accountType;
                post.ScheduledPosts.Add(account);
                store.AddToPostInfoes(post);
                store.SaveChanges();
            }

            SPDataManager.Instance.ImmediatelyPost(new List<int> { (int)post.Id });

            return SPDataManager.Instance.GetAllPostAccounts_SQL(post).Single().Status;
        }
    }
}
