/*
 * Combines IChat and ISendMessage into the full chat contract: typing state in both directions,
 * the owning account, secure-chat settings, presence and message events, and calls that close,
 * update or secure the session.
 */
using System;
using ElleLia.Enums;
using CryptModule;

namespace ElleLia.Providers
{
    public interface IAbstractChat : IChat,ISendMessage
    {
        BaseTyping IncomingTypingState { get; }
        BaseTyping OutgoingTypeState { get; }
        AbstractAccount Account { get; }
        bool SaveSecureChat { get; set; }
        SecureChatState SecureState { get; set; }
        string AccountName { get; set; }
        string AccountDomain { get; }
        long ContactId { get; set; }
        event PresenceChangedEventHandler OnBuddyPresenceChanged;
        EnuBuddyStatus OnlineStatus { get; }
        event IncomingMessageEventHandler OnIncommingMessage;
        /// <summary>
        /// Shares the IncomingMessageEventHandler delegate with OnIncommingMessage, so one handler
        /// method can serve both events.
        /// </summary>
        event IncomingMessageEventHandler OnIncomingOurMessage;
        event ChatClosedEventHandler OnChatClose;
        /// <summary>
        /// Plain EventHandler; subscribers get no chat data beyond the sender.
        /// </summary>
        event EventHandler ClosingIMChatConversation;
        event IncommingSystemMessage OnSystemMessage;
        event EventHandler ActiveChat;
        bool CanSendFiles { get; }
        void CloseSession();
        void CancelSecureChat();
        bool IsIncoming { get; }
        void UpdateSession();
        void CreateSecurityChat(int timeout);
        string GetAccointId();
    }
}
