using System;
using ElleLia.Enums;
using ElleLia.Providers;

namespace CommunicationProviders.Providers.Skype
{
    /// <summary>A Skype chat with one buddy, over the client's chat.</summary>
    public class SkypeChat : BaseChat
    {
        private readonly SkypeProvider _provider;

        internal SkypeChat(SkypeProvider provider, SkypeAccount account, SkypeClient.Chat chat, long contactId)
            : base(provider.History)
        {
            _provider = provider;
            ClientChat = chat;
            Account = account;
            AccountName = account.AuthName;
            AccountDomain = account.Domain;
            RemoteAddress = chat.Partner;
            RemoteName = chat.Partner;
            ContactId = contactId;
            IncomingTypingState = new SilentTyping();
            OutgoingTypeState = new SilentTyping();
        }

        internal SkypeClient.Chat ClientChat { get; private set; }

        internal void Receive(string message, DateTime time)
        {
            IncommingMessageHandler(message, time);
        }

        public override EnuBuddyStatus OnlineStatus
        {
            get
            {
                var buddy = _provider.FindBuddy(RemoteAddress);
                return buddy == null ? EnuBuddyStatus.OFFLINE : buddy.Presence;
            }
        }

        public override BaseTyping IncomingTypingState { get; protected set; }

        public override BaseTyping OutgoingTypeState { get; protected set; }

        public override BuddyType Type
        {
            get { return BuddyType.SKYPE; }
        }

        public override bool CanSendFiles
        {
            get { return false; }
        }

        public override bool IsPrepared
        {
            get { return ((SkypeAccount)Account).IsConnected; }
        }

        protected override void CloseSessionByProvider()
        {
            _provider.CloseChat(RemoteAddress);
        }

        protected override bool SendMessageByProtocol(string message)
        {
            if (!_provider.Client.SendMessage(ClientChat, message))
            {
                return false;
            }
            // Secure-chat protocol messages stay out of the plain history, as BaseChat keeps our own.
            if (!CryptModule.CryptProvider.IsSecurityProtocol(message))
            {
                OutgoingMessageHandler(message, DateTime.Now);
            }
            return true;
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

    /// <summary>Typing notices for networks whose client sends none.</summary>
    internal class SilentTyping : BaseTyping
    {
        public override void SendTypingState(NotifyTypingMessageType state)
        {
        }
    }
}
