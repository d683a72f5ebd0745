using System.Collections.Generic;
using PelnoTro.UI.Control.SearchContacts.Model;

namespace PelnoTro.UI.Control.SearchContacts.EventArgs
{
    public class ContactItemsArgs : System.EventArgs
    {
        public ContactItemsArgs(IEnumerable<IContactItem> items)
        {
            Items = items;
        }

        public IEnumerable<IContactItem> Items { get; private set; }
    }
}
