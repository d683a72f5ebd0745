using System.Linq;
using CommunicationProviders;
using CommunicationProviders.Providers.Skype;
using ElleLia.Providers;
using Xunit;

namespace Tests.CommunicationProviders
{
    // The Skype provider as SkypeGod and the chat and authorization commands drive it, over the client stand-in.
    public class SkypeProviderTests
    {
        private readonly SkypeProvider _provider = new SkypeProvider();

        public SkypeProviderTests()
        {
            SkypeClient.Client.RegisterUser("me.skype", "pw", "Me");
            SkypeClient.Client.RegisterUser("bob.skype", "pw", "Bob Builder");
            _provider.Init(false);
            Assert.True(_provider.CreateAccount("me.skype", "pw", string.Empty).IsConnected);
        }

        [Fact]
        public void BuddyAdded_ThenChatOpenedAndMessagesKept()
        {
            BuddyChangedArgs changed = null;
            BaseChat opened = null;
            var history = 0;
            _provider.BuddyChange += (a, e) => changed = e;
            _provider.NewChat += c => opened = c;
            _provider.OnHistory += (s, m, t) => history++;

            _provider.AddBuddy("bob.skype");
            Assert.Equal("Bob Builder", changed.Buddy.Alias);
            Assert.NotNull(_provider.FindBuddy("bob.skype"));

            _provider.CreateChat("bob.skype", string.Empty, 7);
            Assert.True(_provider.ChatIsExist("bob.skype"));
            Assert.True(opened.SendMessage("hi"));
            string received = null;
            opened.OnIncommingMessage += (s, e) => received = e.Body;
            ((SkypeClient.Client)_provider.ClientClass).RemoteMessage("bob.skype", "hello");

            Assert.Equal("hello", received);
            Assert.Equal(1, _provider.ChatsCount);
            Assert.Equal(2, history);
            _provider.CloseChat("bob.skype");
            Assert.False(_provider.ChatIsExist("bob.skype"));
        }

        [Fact]
        public void AuthorizationRequest_ShownThenGranted()
        {
            SkypeBuddy asking = null, done = null;
            _provider.AddNotAuthorizedBuddy += (s, e) => asking = e.Buddy;
            _provider.RemoveNotAuthorizedBuddy += (s, e) => done = e.Buddy;

            ((SkypeClient.Client)_provider.ClientClass).RemoteAuthorizationRequest("bob.skype", "add me");
            Assert.Equal("add me", asking.RequestMessage);
            Assert.False(asking.IsAuthorized);

            asking.SendAuthorize(string.Empty);

            Assert.Same(asking, done);
            Assert.True(_provider.FindBuddy("bob.skype").IsAuthorized);
        }

        [Fact]
        public void WrongPassword_LeavesAccountOffline()
        {
            var provider = new SkypeProvider();
            provider.Init(false);
            Assert.False(provider.CreateAccount("bob.skype", "nope", string.Empty).IsConnected);
            Assert.False(provider.GetListAccounts.Single().IsConnected);
        }
    }
}
