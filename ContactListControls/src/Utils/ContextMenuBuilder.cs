using System.Collections.Generic;
using System.Linq;
using ContactListControls.Actions;
using DataStore;
using DataStore.Operations;
using ElleLia.Enums;

namespace ContactListControls.Utils
{
    /// <summary>
    /// Picks the buddies of a contact that serve an action (call, SMS, chat) and makes the requests for them.
    /// </summary>
    public static class ContextMenuBuilder
    {
        /// <summary>
        /// Buddies that can be chatted with.
        /// </summary>
        private static readonly BuddyType[] RChatTypes =
        {
            BuddyType.XMPP, BuddyType.GoogleTalk, BuddyType.SKYPE, BuddyType.NOVELL, BuddyType.Facebook,
            BuddyType.AIM, BuddyType.ICQ, BuddyType.MSN, BuddyType.Lync, BuddyType.Twitter
        };

        public static IEnumerable<Buddy> GetCallItems(long contactId)
        {
            return GetBuddies(contactId).Where(b => ContactListMethods.IsCallAction(b.Buddy_Types.Id)).ToList();
        }

        public static IEnumerable<Buddy> GetSMSItems(long contactId)
        {
            return GetBuddies(contactId).Where(b => ContactListMethods.IsSMSAction(b.Buddy_Types.Id)).ToList();
        }

        public static IEnumerable<Buddy> GetChatItems(long contactId)
        {
            return GetBuddies(contactId).Where(b => RChatTypes.Contains((BuddyType)(int)b.Buddy_Types.Id)).ToList();
        }

        public static IEnumerable<Buddy> GetItems(long contactId, BuddyType buddyType)
        {
            return GetBuddies(contactId).Where(b => b.Buddy_Types.Id == (long)buddyType).ToList();
        }

        public static EventRequestOfCommunicationArgs CreateEventRequst(long contactId, Buddy buddy, string displayName)
        {
            return new EventRequestOfCommunicationArgs(contactId, displayName, buddy.buddy1, (BuddyType)(int)buddy.Buddy_Types.Id);
        }

        public static EventRequestOpenChatArgs CreateOpenChatRequest(Contact contact, Buddy buddy, bool isGroupChat)
        {
            var accountId = ContactListMethods.Instance.PresenceMap.GetAccountID(contact.Id, buddy);
            return new EventRequestOpenChatArgs(contact.Id, contact.Display_Name, buddy.buddy1, accountId, (BuddyType)(int)buddy.Buddy_Types.Id, isGroupChat);
        }

        private static IEnumerable<Buddy> GetBuddies(long contactId)
        {
            var contact = ContactListMethods.Instance.GetContactById(contactId, true);
            if (contact == null)
            {
                return Enumerable.Empty<Buddy>();
            }
            return contact.Buddies.Where(b => b.Buddy_Types != null && !string.IsNullOrEmpty(b.buddy1));
        }
    }
}
