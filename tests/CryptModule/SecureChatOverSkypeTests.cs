using System.Linq;
using CommunicationProviders.Providers.Skype;
using CryptModule;
using ElleLia.Providers;
using Xunit;

namespace Tests.CryptModule
{
    // A 1:1 secure chat between two parties over the Skype client stand-in, from where SecurityChatCommand
    // asks for it (behind its licence check) to the other side's accept.
    public class SecureChatOverSkypeTests
    {
        private static void SignIn(SkypeProvider provider, string handle)
        {
            provider.Init(false);
            Assert.True(provider.CreateAccount(handle, "pw", string.Empty).IsConnected);
        }

        [Fact]
        public void KeysExchanged_ThenEachSideReadsTheOtherAndNoPlainTextCrosses()
        {
            SkypeClient.Client.RegisterUser("sc.alice", "pw", "Alice");
            SkypeClient.Client.RegisterUser("sc.bob", "pw", "Bob");
            var alice = new SkypeProvider();
            var bob = new SkypeProvider();
            BaseChat aliceChat = null, bobChat = null;
            var requested = false;
            var history = new System.Collections.Generic.List<string>();
            alice.OnHistory += (s, m, t) => history.Add(m);
            alice.NewChat += c => aliceChat = c;
            bob.NewChat += c => { bobChat = c; c.SecuringRequest += (s, e) => requested = true; };
            SignIn(alice, "sc.alice");
            SignIn(bob, "sc.bob");
            alice.CreateChat("sc.bob", string.Empty, -1);

            aliceChat.CreateSecurityChat(30);
            Assert.True(requested);
            bobChat.AcceptSecureChat();
            Assert.Equal(SecureChatState.Secured, aliceChat.SecureState);

            string atAlice = null, atBob = null;
            aliceChat.OnIncommingMessage += (s, e) => atAlice = e.Body;
            bobChat.OnIncommingMessage += (s, e) => atBob = e.Body;
            Assert.True(aliceChat.SendMessage("hello bob"));
            Assert.True(bobChat.SendMessage("hello alice"));

            Assert.Equal("hello bob", atBob);
            Assert.Equal("hello alice", atAlice);
            var wire = new[] { alice, bob }.SelectMany(p => ((SkypeClient.Client)p.ClientClass).Chats).SelectMany(c => c.Messages);
            Assert.DoesNotContain(wire, m => m.Body.Contains("hello"));
            Assert.DoesNotContain(history, m => m.Contains("<"));
        }

        [Fact]
        public void SecureSendWithoutThePeersKeyFailsAndSendsNothing()
        {
            SkypeClient.Client.RegisterUser("sc.carol", "pw", "Carol");
            SkypeClient.Client.RegisterUser("sc.dave", "pw", "Dave");
            var carol = new SkypeProvider();
            BaseChat chat = null;
            carol.NewChat += c => chat = c;
            SignIn(carol, "sc.carol");
            SignIn(new SkypeProvider(), "sc.dave");
            carol.CreateChat("sc.dave", string.Empty, -1);
            chat.IsSecurityModeOn = true;

            Assert.False(chat.SendMessage("hello dave"));
            Assert.Empty(((SkypeClient.Client)carol.ClientClass).Chats.SelectMany(c => c.Messages));
        }
    }
}
