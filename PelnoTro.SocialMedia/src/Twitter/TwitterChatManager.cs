using System.Collections.Generic;
using ElleLia.Enums;
using ElleLia.Providers;
using ElleLia.SocialMedia.Twitter;

namespace PelnoTro.SocialMedia.Twitter
{
    /// <summary>
    /// The direct-message chats of the Twitter account, one per screen name; their messages are
    /// saved to history through OnHistory.
    /// </summary>
    public class TwitterChatManager : ITwitterChatManager
    {
        private readonly TwitterManager _manager;
        private readonly HistoryProvider _history = new HistoryProvider();
        private readonly Dictionary<string, TwitterChat> _chats = new Dictionary<string, TwitterChat>();

        public event NewChat CreateNewChat = delegate { };
        public event ChatCreatedDelegate IncommingMessage = delegate { };
        public event HistoryCalbackHandler OnHistory = delegate { };

        internal TwitterChatManager(TwitterManager manager)
        {
            _manager = manager;
            _history.OnHistory += (s, m, t) => OnHistory(s, m, t);
        }

        public int ChatsCount
        {
            get { lock (_chats) return _chats.Count; }
        }

        public bool ChatIsExist(string screenName)
        {
            lock (_chats) return _chats.ContainsKey(screenName);
        }

        public void CreateChat(string screenName, string account, bool isIncoming, long contactID)
        {
            TwitterChat chat;
            lock (_chats)
            {
                if (_chats.ContainsKey(screenName))
                {
                    return;
                }
                chat = new TwitterChat(this, _history, screenName, account, contactID) { IsIncoming = isIncoming, AccountName = _manager.Username };
                _chats[screenName] = chat;
            }
            CreateNewChat(chat);
        }

        public void ActiveChat(string screenName)
        {
            TwitterChat chat;
            lock (_chats)
            {
                _chats.TryGetValue(screenName, out chat);
            }
            if (chat != null)
            {
                chat.Active();
            }
        }

        public bool SendDirectMessage(string screenName, string message)
        {
            return _manager.SendDirectMessage(screenName, message);
        }

        internal bool Connected
        {
            get { return _manager.Connected; }
        }

        internal void CloseChat(string screenName)
        {
            lock (_chats) _chats.Remove(screenName);
        }
    }

    /// <summary>
    /// A direct-message chat with one Twitter user; no typing notices, no files.
    /// </summary>
    public class TwitterChat : BaseChat
    {
        private readonly TwitterChatManager _chatManager;

        internal TwitterChat(TwitterChatManager chatManager, HistoryProvider history, string screenName, string displayName, long contactId)
            : base(history)
        {
            _chatManager = chatManager;
            RemoteAddress = screenName;
            RemoteName = displayName;
            ContactId = contactId;
            IncomingTypingState = new TwitterNullTyping();
            OutgoingTypeState = new TwitterNullTyping();
        }

        public override EnuBuddyStatus OnlineStatus
        {
            get { return EnuBuddyStatus.OFFLINE; }
        }

        public override BaseTyping IncomingTypingState { get; protected set; }

        public override BaseTyping OutgoingTypeState { get; protected set; }

        public override BuddyType Type
        {
            get { return BuddyType.Twitter; }
        }

        public override bool CanSendFiles
        {
            get { return false; }
        }

        public override bool IsPrepared
        {
            get { return _chatManager.Connected; }
        }

        protected override void CloseSessionByProvider()
        {
            _chatManager.CloseChat(RemoteAddress);
        }

        protected override bool SendMessageByProtocol(string message)
        {
            return _chatManager.SendDirectMessage(RemoteAddress, message);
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
