using System;
using System.Collections.Generic;

namespace ContactListControls.Actions
{
    public delegate void EventContactHandler(object sender, EventContactArgs e);

    public delegate void EventContactsHandler(object sender, EventContactsArgs e);

    public delegate void EventPinContactHandler(object sender, EventPinContactArgs e);

    public delegate void EventSaveHistoryOfContactHandler(object sender, EventSaveHistoryOfContactArgs e);

    public delegate void EventMoveContactsHandler(object sender, EventMoveContactsArgs e);

    public delegate void EventMergeContactHandler(object sender, EventMergeContactArgs e);

    /// <summary>
    /// Names the contact an action of the contact list is asked for.
    /// </summary>
    public class EventContactArgs : EventArgs
    {
        public EventContactArgs(long contactId)
        {
            ContactId = contactId;
        }

        public long ContactId { get; private set; }
    }

    /// <summary>
    /// Names the contacts an action of the contact list is asked for.
    /// </summary>
    public class EventContactsArgs : EventArgs
    {
        public EventContactsArgs(IEnumerable<long> contactsId)
        {
            ContactsId = contactsId;
        }

        public IEnumerable<long> ContactsId { get; private set; }
    }

    /// <summary>
    /// A contact to pin or flag, with its marker as it is now: 0 none, 1 pinned, 2 flagged.
    /// </summary>
    public class EventPinContactArgs : EventContactArgs
    {
        public EventPinContactArgs(long contactId, int contactMarker)
            : base(contactId)
        {
            ContactMarker = contactMarker;
        }

        public int ContactMarker { get; private set; }
    }

    /// <summary>
    /// Whether the history of the contact is to be saved.
    /// </summary>
    public class EventSaveHistoryOfContactArgs : EventContactArgs
    {
        public EventSaveHistoryOfContactArgs(long contactId, bool save)
            : base(contactId)
        {
            Save = save;
        }

        public bool Save { get; private set; }
    }

    /// <summary>
    /// Contacts to move into the category.
    /// </summary>
    public class EventMoveContactsArgs : EventContactsArgs
    {
        public EventMoveContactsArgs(IEnumerable<long> contactsId, long categoryId)
            : base(contactsId)
        {
            CategoryId = categoryId;
        }

        public long CategoryId { get; private set; }
    }

    /// <summary>
    /// The contact dropped onto another one, to be merged into it.
    /// </summary>
    public class EventMergeContactArgs : EventArgs
    {
        public EventMergeContactArgs(long sourceContactId, long destinationContactId)
        {
            SourceContactId = sourceContactId;
            DestinationContactId = destinationContactId;
        }

        public long SourceContactId { get; private set; }

        public long DestinationContactId { get; private set; }
    }
}
