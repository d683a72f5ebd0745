using System.Collections.Generic;
using ElleLia.SocialMedia;
using PelnoTro.SocialMedia.Twitter;
using Xunit;

namespace Tests.PelnoTroSocialMedia
{
    [Collection("SocialServer")]
    public class TwitterManagerTests : IClassFixture<SocialFixture>
    {
        private readonly SocialFixture _f;

        public TwitterManagerTests(SocialFixture fixture)
        {
            _f = fixture;
        }

        [Fact]
        public void TwitterLoginThenLogoutAndForgedTokenIsRefused()
        {
            var manager = TwitterManager.Instance;
            var states = new List<string>();
            var errors = new List<string>();
            manager.OnConnectionStatusChanged += (s, e) => states.Add(e.StatusMessage);
            manager.OnStatusError += (s, e) => errors.Add(e.Exception.Message);
            var grant = _f.Server.Grant(SocialFixture.Key, "bob");

            manager.Login(new AccessToken { Token = grant[0], TokenSecret = grant[1] });
            Assert.True(manager.Connected);
            Assert.Equal("Bob Baker", manager.DisplayName);
            Assert.Equal("bob", manager.Username);
            Assert.Equal(_f.Server.MemberId("bob"), manager.TwitterCommands.AccountID);

            manager.Logout();
            Assert.False(manager.Connected);

            manager.Login(new AccessToken { Token = "forged", TokenSecret = "x" });
            Assert.False(manager.Connected);
            Assert.Equal(new[] { "Invalid or expired token." }, errors.ToArray());
            Assert.Equal(new[] { "Twitter: connected as Bob Baker", "Twitter: disconnected", "Twitter: Invalid or expired token." }, states.ToArray());
            Assert.Equal(states[2], manager.LastStateMessage);
        }
    }
}
