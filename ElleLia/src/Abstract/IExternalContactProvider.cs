using System;

namespace ElleLia.Abstract
{
    /// <summary>
    /// Source of address books and their contacts for the import.
    /// </summary>
    public interface IExternalContactProvider
    {
        event EventHandler<GetAddressBookNameListEventArgs> GetAddressBookNameListCompletedEvent;

        event EventHandler<ContactsLoadFromAddressBookArgs> ContactsLoadFromAddressBookEvent;

        void GetAddressBookNameListAsync();
    }
}
