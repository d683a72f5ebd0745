using System.Collections.Generic;
using DataStore;

namespace GUI.WPF.Controls.PhoneDataStorage
{
    /// <summary>
    /// The contacts found under one display name.
    /// </summary>
    public class PhoneContacsGroup
    {
        public PhoneContacsGroup(long id, string displayName)
        {
            Id = id;
            DisplayName = displayName;
            Contacts = new List<Contact>();
        }

        public long Id { get; private set; }

        public string DisplayName { get; private set; }

        public IList<Contact> Contacts { get; private set; }
    }
}
