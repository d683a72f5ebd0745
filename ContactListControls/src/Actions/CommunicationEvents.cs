using System;
using DataStore.Presences;
using ElleLia.Enums;

namespace ContactListControls.Actions
{
    public delegate void EventRequestOfCommunicationHandler(object sender, EventRequestOfCommunicationArgs e);

    public delegate void EventRequestOpenChatHandler(object sender, EventRequestOpenChatArgs e);

    public delegate void EventRequestOpenGroupChatHandler(object sender, EventRequestOpenChatArgs e);

    public delegate void EventTweetHandler(object sender, EventTweetArgs e);

    /// <summary>
    /// A call, SMS or file transfer asked for with one buddy (address) of a contact.
    /// </summary>
    public class EventRequestOfCommunicationArgs : EventArgs
    {
        public EventRequestOfCommunicationArgs(long contactId, string displayName, string address, BuddyType buddyType)
        {
            ContactId = contactId;
            DisplayName = displayName;
            Address = address;
            BuddyType = buddyType;
        }

        public long ContactId { get; private set; }

        public string DisplayName { get; private set; }

        public string Address { get; private set; }

        public BuddyType BuddyType { get; private set; }
    }

    /// <summary>
    /// A chat asked for with one buddy of a contact, through the account that sees the buddy.
    /// </summary>
    public class EventRequestOpenChatArgs : EventArgs
    {
        public EventRequestOpenChatArgs(long contactId, string displayName, string buddyId, AccountId accountId, BuddyType buddyType, bool isGroupChatEvent)
        {
            ContactId = contactId;
            DisplayName = displayName;
            BuddyId = buddyId;
            AccountID = accountId;
            BuddyType = buddyType;
            IsGroupChatEvent = isGroupChatEvent;
        }

        public long ContactId { get; private set; }

        public string DisplayName { get; private set; }

        public string BuddyId { get; private set; }

        public AccountId AccountID { get; private set; }

        public BuddyType BuddyType { get; private set; }

        public bool IsGroupChatEvent { get; set; }
    }

    /// <summary>
    /// The twitter account a tweet is to mention.
    /// </summary>
    public class EventTweetArgs : EventArgs
    {
        public EventTweetArgs(string twitterAccount)
        {
            TwitterAccount = twitterAccount;
        }

        public string TwitterAccount { get; private set; }
    }

    /// <summary>
    /// The requests for communication that a contact list passes on to the main window.
    /// </summary>
    public interface IRequestsOfCommunicationActions
    {
        event EventRequestOfCommunicationHandler MakeSIPCall;

        event EventRequestOfCommunicationHandler MakeSkypeCall;

        event EventRequestOfCommunicationHandler MakePhoneCall;

        event EventRequestOfCommunicationHandler SendSMS;

        event EventRequestOfCommunicationHandler SendFile;

        event EventTweetHandler Tweet;

        event EventRequestOpenChatHandler OpenChat;

        event EventRequestOpenGroupChatHandler OpenGroupChat;
    }
}
