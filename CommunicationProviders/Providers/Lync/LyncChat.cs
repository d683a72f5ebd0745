using System;
using CommunicationProviders.Providers.Skype;
using ElleLia.Enums;
using ElleLia.Providers;
using LyncWrapper;
using LyncWrapper.Enums;

namespace CommunicationProviders.Providers.Lync
{
    /// <summary>A Lync chat with one buddy: the first message opens the conversation, the next go through it.</summary>
    public class LyncChat : BaseChat
    {
        private readonly LyncProvider _provider;
        private readonly LyncAccount _account;

        internal LyncChat(LyncProvider provider, LyncAccount account, string remoteAddress, long contactId)
            : base(provider.History)
        {
            _provider = provider;
            _account = account;
            Account = account;
            AccountName = account.AuthName;
            AccountDomain = account.Domain;
            RemoteAddress = remoteAddress;
            RemoteName = remoteAddress;
            ContactId = contactId;
            IncomingTypingState = new SilentTyping();
            OutgoingTypeState = new SilentTyping();
        }

        public LyncConversation Conversation { get; internal set; }

        internal void Receive(string message, DateTime time)
        {
            IncommingMessageHandler(message, time);
        }

        public override EnuBuddyStatus OnlineStatus
        {
            get { return _provider.GetBuddyPresence(RemoteAddress); }
        }

        public override BaseTyping IncomingTypingState { get; protected set; }

        public override BaseTyping OutgoingTypeState { get; protected set; }

        public override BuddyType Type
        {
            get { return BuddyType.Lync; }
        }

        public override bool CanSendFiles
        {
            get { return false; }
        }

        public override bool IsPrepared
        {
            get { return Conversation == null || Conversation.State == MessagingState.Connected; }
        }

        protected override void CloseSessionByProvider()
        {
            _provider.CloseChat(RemoteAddress);
        }

        protected override bool SendMessageByProtocol(string message)
        {
            if (!_account.Connected)
            {
                return false;
            }
            bool sent;
            if (Conversation != null && Conversation.State == MessagingState.Connected)
            {
                sent = Conversation.SendMessage(message);
            }
            else
            {
                _account.Account.CreateChat(RemoteAddress, message);
                sent = true;
            }
            // Secure-chat protocol messages stay out of the plain history, as BaseChat keeps our own.
            if (sent && !CryptModule.CryptProvider.IsSecurityProtocol(message))
            {
                OutgoingMessageHandler(message, DateTime.Now);
            }
            return sent;
        }

        public override void UpdateSession()
        {
        }

        public override string GetAccointId()
        {
            return AccountName;
        }

        public override bool SendWithWaitingPrepare(string message)
        {
            return SendMessage(message);
        }
    }
}
