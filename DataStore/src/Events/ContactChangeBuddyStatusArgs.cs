/*
 * Event data describing a contact's changed presence: display name, buddy type and presence
 * status, all as strings; unlike the other event arguments it has no error fields.
 */
using System;

namespace DataStore.Events
{
    public class ContactChangeBuddyStatusArgs : EventArgs
    {
        public string BuddyType { get; private set; }
        public string PresenceStatus { get; private set; }
        public string ContactDisplayName { get; private set; }

        public ContactChangeBuddyStatusArgs(string contactDisplayName, string buddyType, string presenceStatus)
        {
            ContactDisplayName = contactDisplayName;
            BuddyType = buddyType;
            PresenceStatus = presenceStatus;
        }
    }
}
