using System;
using System.Collections.Generic;
using CryptModule;
using ElleLia.Enums;
using ElleLia.Providers;
using Xunit;

namespace Tests.ElleLia
{
    public class BaseChatTests
    {
        // A chat whose protocol hands each message straight to the peer chat.
        private class LinkedChat : BaseChat
        {
            public LinkedChat Peer;

            public LinkedChat(HistoryProvider history) : base(history)
            {
            }

            public override EnuBuddyStatus OnlineStatus { get { return EnuBuddyStatus.ONLINE; } }
            public override BaseTyping IncomingTypingState { get; protected set; }
            public override BaseTyping OutgoingTypeState { get; protected set; }
            public override BuddyType Type { get { return BuddyType.XMPP; } }
            public override bool CanSendFiles { get { return false; } }
            public override bool IsPrepared { get { return true; } }

            protected override void CloseSessionByProvider()
            {
            }

            protected override bool SendMessageByProtocol(string message)
            {
                Peer.IncommingMessageHandler(message, DateTime.Now);
                return true;
            }

            public override void UpdateSession()
            {
            }

            public override string GetAccointId()
            {
                return "test";
            }

            public override bool SendWithWaitingPrepare(string message)
            {
                return SendMessage(message);
            }
        }

        private readonly List<string> _history = new List<string>();
        private readonly List<string> _secureHistory = new List<string>();
        private readonly LinkedChat _alice;
        private readonly LinkedChat _bob;

        public BaseChatTests()
        {
            var history = new HistoryProvider();
            history.OnHistory += (chat, message, time) => _history.Add(message);
            history.OnSecureChatHistory += (chat, message, time) => _secureHistory.Add(message);
            _alice = new LinkedChat(history);
            _bob = new LinkedChat(history);
            _alice.Peer = _bob;
            _bob.Peer = _alice;
        }

        [Fact]
        public void PlainMessageReachesThePeerAndItsHistory()
        {
            string received = null;
            _bob.OnIncommingMessage += (sender, e) => received = e.Body;

            Assert.True(_alice.SendMessage("hello"));

            Assert.Equal("hello", received);
            Assert.Equal(new[] { "[IN]hello" }, _history);
        }

        [Fact]
        public void CheckHandlerCanStopAnIncomingMessage()
        {
            string received = null;
            _bob.OnIncommingMessage += (sender, e) => received = e.Body;
            _bob.CheckIncomingMessage += (sender, args) => args.IsHandle = true;

            _alice.SendMessage("hidden");

            Assert.Null(received);
            Assert.Empty(_history);
        }

        [Fact]
        public void SecureChatSendsEncryptedAndSavesToSecureHistory()
        {
            bool requested = false, accepted = false;
            _bob.SecureChatRequest += (sender, e) => requested = true;
            _alice.SecureChatAccepted += (sender, e) => accepted = true;
            string received = null;
            _bob.OnIncommingMessage += (sender, e) => received = e.Body;

            _alice.SecureState = SecureChatState.RequestOut;
            _alice.CreateSecurityChat(30);
            Assert.True(requested);
            _bob.AcceptSecureChat();
            Assert.True(accepted && _bob.IsSecurityModeOn);
            _alice.IsSecurityModeOn = true;
            _alice.SecureState = _bob.SecureState = SecureChatState.Secured;

            _alice.SendMessage("top secret");

            Assert.Equal("top secret", received);
            Assert.Empty(_history);
            Assert.Contains("[IN]top secret", _secureHistory);
            Assert.Contains("[OT]top secret", _secureHistory);
        }
    }
}
