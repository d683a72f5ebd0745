/*
 * Direct-message chat bookkeeping: ChatIsExist checks by screen name, and CreateChat takes a
 * screen name, account, direction and contact id. New chats, incoming messages and history arrive
 * as events.
 */
using ElleLia.Providers;

namespace ElleLia.SocialMedia.Twitter
{
    public interface ITwitterChatManager
    {
        event NewChat CreateNewChat;
        event ChatCreatedDelegate IncommingMessage;
        event HistoryCalbackHandler OnHistory;
        bool ChatIsExist(string _remoteScreenName);
        void CreateChat(string screenName, string account, bool isIncoming,long contactID);
        void ActiveChat(string _remoteScreenName);
        bool SendDirectMessage(string screenName, string message);
        int ChatsCount { get; }
    }
}
