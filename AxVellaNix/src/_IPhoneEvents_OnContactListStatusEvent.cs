/*
 * Holds a contact list and its status from a contact list notification, stored unchanged in public
 * fields for handlers.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnContactListStatusEvent
    {
        public ContactList contacts;
        public EContactListStatus status;

        public _IPhoneEvents_OnContactListStatusEvent(ContactList contacts, EContactListStatus status)
        {
            this.contacts = contacts;
            this.status = status;
        }
    }
}
