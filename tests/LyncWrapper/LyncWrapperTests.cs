using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LyncWrapper;
using LyncWrapper.Args;
using LyncWrapper.Enums;
using Xunit;
using LyncAccount = LyncWrapper.Account.Account;

namespace Tests.LyncWrapper
{
    public class UcwaFixture : IDisposable
    {
        public readonly UcwaServer.UcwaServer Server = new UcwaServer.UcwaServer();
        public readonly string Url;

        public UcwaFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            // Several accounts share this process and host, each holding an event long poll open.
            ServicePointManager.DefaultConnectionLimit = 32;
            Server.AddUser("alice@lync.test", "alice-pw", "Alice");
            Server.AddUser("bob@lync.test", "bob-pw", "Bob");
            Server.AddUser("carol@lync.test", "carol-pw", "Carol");
            Server.AddContact("alice@lync.test", "bob@lync.test");
            Server.AddContact("bob@lync.test", "alice@lync.test");
            Server.Start(port);
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [Collection("Lync")]
    public class LyncWrapperTests : IClassFixture<UcwaFixture>, IDisposable
    {
        private readonly UcwaFixture _fixture;
        private readonly List<LyncAccount> _accounts = new List<LyncAccount>();
        private readonly List<Tuple<object, EventArgs>> _events = new List<Tuple<object, EventArgs>>();

        public LyncWrapperTests(UcwaFixture fixture)
        {
            _fixture = fixture;
            LyncWorker.ConnectionState += Record;
            LyncWorker.ContactsLoaded += Record;
            LyncWorker.ContactCnanged += Record;
            LyncWorker.ConversationInvite += Record;
            LyncWorker.Message += Record;
        }

        public void Dispose()
        {
            LyncWorker.ConnectionState -= Record;
            LyncWorker.ContactsLoaded -= Record;
            LyncWorker.ContactCnanged -= Record;
            LyncWorker.ConversationInvite -= Record;
            LyncWorker.Message -= Record;
            foreach (var account in _accounts)
            {
                Tests.CommunicationProviders.LyncProviderTests.WaitForNoPendingRequest(account);
                account.Enable = false;
            }
        }

        private void Record<T>(object sender, T args) where T : EventArgs
        {
            lock (_events) _events.Add(Tuple.Create(sender, (EventArgs)args));
        }

        private T WaitEvent<T>(LyncAccount account, Func<T, bool> match) where T : EventArgs
        {
            T found = null;
            var watch = Stopwatch.StartNew();
            while (found == null && watch.ElapsedMilliseconds < 15000)
            {
                lock (_events)
                    found = _events.Where(e => e.Item1 == account).Select(e => e.Item2).OfType<T>().FirstOrDefault(match);
                Thread.Sleep(50);
            }
            Assert.True(found != null, "no " + typeof(T).Name + " for " + account.UserId);
            return found;
        }

        private LyncAccount Enable(string user, string password)
        {
            var account = LyncWorker.CreateAccount(user, password, _fixture.Url, string.Empty, false);
            _accounts.Add(account);
            account.Enable = true;
            return account;
        }

        private LyncAccount SignIn(string user)
        {
            var account = Enable(user, user.Split('@')[0] + "-pw");
            WaitEvent<NetworkConnectionArgs>(account, e => e.State == ConnectionState.Connected);
            WaitEvent<ContactsLoadedArgs>(account, e => true);
            return account;
        }

        [Fact]
        public void SignIn_Connects()
        {
            var alice = SignIn("alice@lync.test");

            Assert.True(alice.IsConnected());
        }

        [Fact]
        public void SignIn_WithWrongPassword_ReportsLoginError()
        {
            var alice = Enable("alice@lync.test", "wrong");

            var args = WaitEvent<NetworkConnectionArgs>(alice, e => e.HasError);
            Assert.Equal(ConnectionState.Disconnected, args.State);
            Assert.Contains("Login or pasword is incorrect", args.Reason);
            Assert.False(alice.IsConnected());
        }

        [Fact]
        public void Contacts_AreLoadedAfterSignIn()
        {
            var alice = SignIn("alice@lync.test");

            var loaded = WaitEvent<ContactsLoadedArgs>(alice, e => true);
            var bob = Assert.Single(loaded.Contacts);
            Assert.Equal("sip:bob@lync.test", bob.uri);
            Assert.Equal("Bob", bob.name);
            Assert.Equal(bob.uri, Assert.Single(alice.BuddyManager.GetContacts).uri);
        }

        [Fact]
        public void Presence_SetByUser_IsReadBackByContact()
        {
            var bob = SignIn("bob@lync.test");
            WaitEvent<ContactsLoadedArgs>(bob, e => true);
            var alice = SignIn("alice@lync.test");
            WaitEvent<ContactChangedArgs>(bob, e => e.Contact.uri == "sip:alice@lync.test" && e.Contact.Pesence == Availability.Online);

            alice.SetPresence(Availability.Busy);

            Assert.Equal(Availability.Busy, alice.Presence);
            WaitEvent<ContactChangedArgs>(bob, e => e.Contact.uri == "sip:alice@lync.test" && e.Contact.Pesence == Availability.Busy);
        }

        [Fact]
        public void Conversation_CarriesAMessageEachWay()
        {
            var bob = SignIn("bob@lync.test");
            var alice = SignIn("alice@lync.test");

            alice.CreateChat("bob@lync.test", "Hello Bob, &amp; is HTML for &");

            var invite = WaitEvent<LyncConversationInviteArgs>(bob, e => true).Invite;
            Assert.Equal("alice@lync.test", invite.RemoteAddress);
            var first = WaitEvent<MessageArgs>(bob, e => e.MessageType == MessageType.Incoming);
            Assert.Equal("Hello Bob, &amp; is HTML for &", first.Message);
            invite.Accept();

            var conversation = first.Conversation;
            var watch = Stopwatch.StartNew();
            while (conversation.State != MessagingState.Connected && watch.ElapsedMilliseconds < 15000)
                Thread.Sleep(50);
            Assert.True(conversation.SendMessage("Hi Alice & <co>"));

            var reply = WaitEvent<MessageArgs>(alice, e => e.MessageType == MessageType.Incoming);
            Assert.Equal("Hi Alice & <co>", reply.Message);
            Assert.Equal("bob@lync.test", reply.Conversation.RemoteAddress);
        }

        [Fact]
        public void Chat_WithSignedOutUser_ReportsFailure()
        {
            var alice = SignIn("alice@lync.test");

            alice.CreateChat("carol@lync.test", "Hello Carol");

            var failure = WaitEvent<MessageArgs>(alice, e => e.MessageType == MessageType.System && e.Message.Contains("not available"));
            Assert.Equal("carol@lync.test", failure.Conversation.RemoteAddress);
        }
    }
}
