using System;
using System.Collections.Generic;
using PelnoTro.UI.Control.SearchContacts.EventArgs;
using PelnoTro.UI.Control.SearchContacts.Model;

namespace PelnoTro.UI.Control.SearchContacts.Data
{
    /// <summary>
    /// The contacts a search has found; the view model follows it through ItemsAdd and ItemsClear.
    /// </summary>
    public class ContactItems
    {
        public event EventHandler<ContactItemsArgs> ItemsAdd = delegate { };
        public event EventHandler ItemsClear = delegate { };

        public void Add(IEnumerable<IContactItem> items)
        {
            ItemsAdd(this, new ContactItemsArgs(items));
        }

        public void Clear()
        {
            ItemsClear(this, System.EventArgs.Empty);
        }
    }
}
