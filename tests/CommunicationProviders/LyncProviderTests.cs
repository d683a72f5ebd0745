using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using CommunicationProviders;
using CommunicationProviders.Providers.Lync;
using ElleLia.Enums;
using ElleLia.Providers;
using LyncWrapper;
using LyncWrapper.Args;
using LyncWrapper.Enums;
using RestSharp;
using Xunit;

namespace Tests.CommunicationProviders
{
    // The Lync provider as LyncAccounts and LyncOpenChatCommand drive it, against the UCWA stand-in.
    [Collection("Lync")]
    public class LyncProviderTests : IDisposable
    {
        private readonly UcwaServer.UcwaServer _server = new UcwaServer.UcwaServer();
        private readonly string _url;
        private global::LyncWrapper.Account.Account _bob;
        private LyncAccount _alice;

        public LyncProviderTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _url = "http://127.0.0.1:" + port;
            ServicePointManager.DefaultConnectionLimit = 32;
            _server.AddUser("alice@lync.test", "alice-pw", "Alice");
            _server.AddUser("bob@lync.test", "bob-pw", "Bob");
            _server.AddContact("alice@lync.test", "bob@lync.test");
            _server.Start(port);
        }

        public void Dispose()
        {
            if (_alice != null) _alice.Disable();
            if (_bob != null) _bob.Enable = false;
            _server.Stop();
        }

        internal static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 15000)
                Thread.Sleep(50);
            Assert.True(condition());
        }

        /// <summary>
        /// Waits until no request of the account is pending, before a test signs it out right after the sign-in
        /// (call it once ContactsLoaded is raised, which comes after the presence subscription is sent). Signing
        /// out aborts the pending requests, and under Mono RestSharp 105 throws on a pool thread when the abort
        /// falls between a POST's body and its response, which ends the whole test run.
        /// </summary>
        internal static void WaitForNoPendingRequest(global::LyncWrapper.Account.Account account)
        {
            const BindingFlags Field = BindingFlags.Instance | BindingFlags.NonPublic;
            var connector = typeof(global::LyncWrapper.Account.Account).GetField("_connector", Field).GetValue(account);
            var worker = typeof(Connector).GetField("_asyncWorker", Field).GetValue(connector);
            var pending = (ConcurrentBag<RestRequestAsyncHandle>)typeof(AsyncWorker).GetField("_concurrentBag", Field).GetValue(worker);
            var workerLock = typeof(AsyncWorker).GetField("_lock", Field).GetValue(worker);
            WaitFor(() => { lock (workerLock) return pending.IsEmpty; });
        }

        [Fact]
        public void SignIn_ThenAMessageEachWay()
        {
            var provider = new LyncProvider();
            NetworkConnectionStateArgs network = null;
            LyncBuddy buddy = null;
            BaseChat chat = null;
            string received = null;
            provider.ChangedNetworkStatus += (a, e) => network = e;
            provider.BuddyChange += (a, e) => buddy = (LyncBuddy)e.Buddy;
            provider.NewChat += c => { chat = c; c.OnIncommingMessage += (s, e) => received = e.Body; };
            provider.GetSignIn = t => new LyncSignIn { UserId = "alice@lync.test", Password = "alice-pw", Server = _url };

            _alice = provider.CreateLyncAccount(LyncAccountType.Lync);
            _alice.Login();
            WaitFor(() => network != null && buddy != null);
            Assert.Equal(ConnectionsStatusAccount.Connected, network.Status);
            Assert.Equal("bob@lync.test", buddy.Name);

            _bob = LyncWorker.CreateAccount("bob@lync.test", "bob-pw", _url, string.Empty, false);
            LyncConversation bobSide = null;
            string bobGot = null;
            EventHandler<LyncConversationInviteArgs> invited = (s, e) => { if (s == _bob) e.Invite.Accept(); };
            EventHandler<MessageArgs> message = (s, e) => { if (s == _bob && e.MessageType == MessageType.Incoming) { bobSide = e.Conversation; bobGot = e.Message; } };
            LyncWorker.ConversationInvite += invited;
            LyncWorker.Message += message;
            try
            {
                _bob.Enable = true;
                WaitFor(() => _bob.IsConnected());

                provider.CreateChat("sip:bob@lync.test", "Hello Bob", -1, false);
                Assert.True(provider.ChatIsExist("bob@lync.test"));
                WaitFor(() => bobGot != null && bobSide.State == MessagingState.Connected);
                Assert.Equal("Hello Bob", bobGot);

                Assert.True(bobSide.SendMessage("Hi Alice"));
                WaitFor(() => received != null);
                Assert.Equal("Hi Alice", received);
            }
            finally
            {
                LyncWorker.ConversationInvite -= invited;
                LyncWorker.Message -= message;
            }
        }

        [Fact]
        public void CreateAccount_WithoutProfileSignIn_Throws()
        {
            Assert.Throws<InvalidOperationException>(() => new LyncProvider().CreateLyncAccount(LyncAccountType.Lync));
        }
    }
}
