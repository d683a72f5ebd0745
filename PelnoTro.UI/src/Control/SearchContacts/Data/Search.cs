using System;
using PelnoTro.UI.Control.SearchContacts.Model;
using PelnoTro.UI.Control.SearchContacts.ViewModel;

namespace PelnoTro.UI.Control.SearchContacts.Data
{
    /// <summary>
    /// A contact search shown by ListBoxContactSearcher: the searcher fills Items, the list shows
    /// them through ViewModel, and a double click on a contact raises ContactSelected.
    /// </summary>
    public class Search
    {
        public event EventHandler<ContactItemsArgsSelected> ContactSelected = delegate { };

        public Search()
        {
            Items = new ContactItems();
            ViewModel = new FoundContactsViewModel(Items);
        }

        public ContactItems Items { get; private set; }

        public FoundContactsViewModel ViewModel { get; private set; }

        public void ItemClicked(ContactViewModel item)
        {
            if (item != null)
            {
                ContactSelected(this, new ContactItemsArgsSelected(item.Contact));
            }
        }
    }

    public class ContactItemsArgsSelected : System.EventArgs
    {
        public ContactItemsArgsSelected(IContactItem item)
        {
            Item = item;
        }

        public IContactItem Item { get; private set; }
    }
}
