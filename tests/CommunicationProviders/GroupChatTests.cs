using System;
using System.Collections.Generic;
using CommunicationProviders.MultiGroupChat;
using ElleLia.Enums;
using ElleLia.Providers;
using Xunit;

namespace Tests.CommunicationProviders
{
    /// <summary>Group-chat rules over in-memory chats; the run over XMPP is in ImOverProsodyTests.</summary>
    public class GroupChatTests
    {
        private class MemoryChat : BaseChat
        {
            public readonly List<string> Sent = new List<string>();

            public MemoryChat(string buddy) : base(new HistoryProvider())
            {
                RemoteAddress = buddy;
                RemoteName = buddy;
            }

            public void Receive(string text) { IncommingMessageHandler(text, DateTime.Now); }
            public override EnuBuddyStatus OnlineStatus => EnuBuddyStatus.ONLINE;
            public override BaseTyping IncomingTypingState { get; protected set; }
            public override BaseTyping OutgoingTypeState { get; protected set; }
            public override BuddyType Type => BuddyType.XMPP;
            public override bool CanSendFiles => false;
            public override bool IsPrepared => true;
            public override bool SendWithWaitingPrepare(string message) => SendMessage(message);
            public override void UpdateSession() { }
            public override string GetAccointId() => "host@localhost";
            protected override void CloseSessionByProvider() { OnChatCloseHandler(); }
            protected override bool SendMessageByProtocol(string message) { Sent.Add(message); return true; }
        }

        [Fact]
        public void ParticipantsMessagesGoToTheOthersOnly()
        {
            var host = new GroupChatHost("team", Guid.NewGuid());
            var bob = new MemoryChat("bob@localhost");
            var carol = new MemoryChat("carol@localhost");
            host.AddChat(bob);
            host.AddChat(carol);
            host.AddChat(bob);
            bob.Sent.Clear();
            carol.Sent.Clear();

            bob.Receive("hello");

            Assert.Equal(2, host.Participants.Length);
            Assert.Empty(bob.Sent);
            Assert.Equal(new[] { "bob@localhost: hello" }, carol.Sent);
        }

        [Fact]
        public void LeavingAndClosingAreTold()
        {
            var host = new GroupChatHost("team", Guid.NewGuid());
            var bob = new MemoryChat("bob@localhost");
            var carol = new MemoryChat("carol@localhost");
            var bobIn = host.AddChat(bob);
            host.AddChat(carol);
            var ended = false;
            host.GroupChatEnded += (s, e) => ended = true;

            bob.CloseSession();
            carol.Sent.Clear();
            bob.Receive("still here?");
            Assert.Empty(carol.Sent);

            host.CloseChat(false);
            Assert.Single(carol.Sent);
            Assert.Empty(host.Participants);
            Assert.True(ended);
            Assert.DoesNotContain(bobIn, host.Participants);
        }

        [Fact]
        public void ManagerHandsPlainChatsOnAndGathersGroupOnes()
        {
            var manager = GroupChatManager.Instance;
            var shown = new List<BaseChat>();
            NewChat onChat = c => shown.Add(c);
            manager.CreatedNewChat += onChat;
            try
            {
                var plain = new MemoryChat("dave@localhost");
                manager.OnNewChat(plain);
                Assert.Equal(new BaseChat[] { plain }, shown);

                manager.InitGroupChatName("team");
                var member = new MemoryChat("erin@localhost") { ChatType = ChatType.GroupChat };
                manager.OnNewChat(member);
                Assert.Equal("team", manager.CurrentMultiGroupChat.ChatName);
                Assert.Same(member, manager.CurrentMultiGroupChat.Participants[0].BaseChat);

                manager.CurrentMultiGroupChat.CloseChat(true);
                Assert.Null(manager.CurrentMultiGroupChat);
            }
            finally
            {
                manager.CreatedNewChat -= onChat;
            }
        }

        [Fact]
        public void NoNameMeansNoGroupChat()
        {
            var manager = GroupChatManager.Instance;
            string error = null;
            EventHandler<GChatErrorEventArgs> onError = (s, e) => error = e.ErrorMessage;
            manager.ErrorGroupChatCreating += onError;
            try
            {
                manager.CreateGroupChatHost();
                Assert.Null(manager.CurrentMultiGroupChat);
                Assert.NotNull(error);
            }
            finally
            {
                manager.ErrorGroupChatCreating -= onError;
            }
        }
    }
}
