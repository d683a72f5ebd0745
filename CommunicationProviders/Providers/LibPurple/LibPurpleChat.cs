/*
 * One libpurple conversation with a buddy. Text goes out through the conversation; what libpurple
 * writes into it comes back through the provider: received text as incoming, our own sent text as
 * its echo, both saved to history by the base chat.
 */
using System;
using ElleLia.Enums;
using ElleLia.Providers;
using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    public class LibPurpleChat : BaseChat
    {
        private readonly LibPurpleAccount _account;

        public LibPurpleChat(HistoryProvider historyProvider, LibPurpleAccount account, PurpleConversationChat conversation)
            : base(historyProvider)
        {
            _account = account;
            Conversation = conversation;
            Account = account;
            AccountName = account.AuthName;
            AccountDomain = account.Domain;
            RemoteAddress = conversation.Name;
            RemoteName = conversation.Name;
            IsIncoming = conversation.IsIncoming;
            IncomingTypingState = new LibPurpleTyping(null);
            OutgoingTypeState = new LibPurpleTyping(this);
        }

        public PurpleConversationChat Conversation { get; internal set; }

        public static BuddyType GetTypeFromLibpurple(EnumLibPurpleProtocol protocol)
        {
            switch (protocol)
            {
                case EnumLibPurpleProtocol.XMPP:
                    return BuddyType.XMPP;
                case EnumLibPurpleProtocol.Novell:
                    return BuddyType.NOVELL;
                case EnumLibPurpleProtocol.AIM:
                    return BuddyType.AIM;
                case EnumLibPurpleProtocol.ICQ:
                    return BuddyType.ICQ;
                default:
                    return BuddyType.Unknown;
            }
        }

        public override EnuBuddyStatus OnlineStatus
        {
            get
            {
                var buddy = _account.BuddyManager.GetListBuddy()
                    .Find(b => string.Equals(b.Name, RemoteAddress, StringComparison.OrdinalIgnoreCase));
                return buddy == null ? EnuBuddyStatus.OFFLINE : buddy.Presence;
            }
        }

        public override BaseTyping IncomingTypingState { get; protected set; }

        public override BaseTyping OutgoingTypeState { get; protected set; }

        public override BuddyType Type
        {
            get { return GetTypeFromLibpurple(_account.LibPurpleProtocol); }
        }

        public override bool CanSendFiles
        {
            get { return _account.LibPurpleProtocol == EnumLibPurpleProtocol.XMPP; }
        }

        public override bool IsPrepared
        {
            get { return _account.IsConnected; }
        }

        public override bool SendWithWaitingPrepare(string message)
        {
            return SendMessage(message);
        }

        public override void UpdateSession()
        {
            PresenceChangedHandlerWithoutID(_account.IsConnected ? OnlineStatus : EnuBuddyStatus.OFFLINE);
        }

        public override string GetAccointId()
        {
            return _account.GetFullXMPPId(_account.AuthName, _account.Domain);
        }

        protected override void CloseSessionByProvider()
        {
            PurpleCore.GetPurpleCoreUiOps.GetPurpleConvresationUiOps.CloseChat(Conversation);
        }

        protected override bool SendMessageByProtocol(string message)
        {
            if (!_account.IsConnected)
            {
                return false;
            }
            Conversation.PurpleConvIm.SendMessage(message);
            return true;
        }

        /// <summary>What libpurple wrote into the conversation: received, or our own sent text.</summary>
        internal void Write(string message, DateTime time, PurpleMessageFlags flag)
        {
            if ((flag & PurpleMessageFlags.PURPLE_MESSAGE_RECV) != 0)
            {
                IncommingMessageHandler(message, time);
            }
            else if ((flag & PurpleMessageFlags.PURPLE_MESSAGE_SEND) != 0)
            {
                IncomingOurMessageHandler(message, time);
            }
            else
            {
                SystemMessageHandler(message, time);
            }
        }

        internal void Closed()
        {
            OnChatCloseHandler();
        }

        internal void Typing(NotifyTypingMessageType state)
        {
            ((LibPurpleTyping)IncomingTypingState).Received(state);
        }

        private class LibPurpleTyping : BaseTyping
        {
            private readonly LibPurpleChat _chat;

            public LibPurpleTyping(LibPurpleChat chat)
            {
                _chat = chat;
            }

            public override void SendTypingState(NotifyTypingMessageType state)
            {
                if (_chat == null)
                {
                    return;
                }
                var typing = PurpleCore.GetPurpleCoreUiOps.GetPurpleConvresationUiOps.Typing;
                if (state == NotifyTypingMessageType.Writing)
                {
                    typing.SendStartingTyping(_chat.Conversation);
                }
                else
                {
                    typing.SendEndTyping(_chat.Conversation);
                }
            }

            public void Received(NotifyTypingMessageType state)
            {
                OnParticipiantEventHandle(state);
            }
        }
    }
}
