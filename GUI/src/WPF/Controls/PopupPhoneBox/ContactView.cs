using System;
using System.Collections.Generic;
using System.Linq;
using DataStore;
using DataStore.Operations;
using GUI.WPF.ViewModel;
using ElleLia.Enums;

namespace GUI.WPF.Controls.PopupPhoneBox
{
    /// <summary>
    /// A found contact with the numbers it can be called on.
    /// </summary>
    public class ContactView : ViewModelBase
    {
        private Phone _selectedItem;

        public ContactView()
        {
            Phones = new List<Phone>();
        }

        public string DisplayName { get; set; }

        public string HighLitedLetters { get; private set; }

        public IList<Phone> Phones { get; private set; }

        public Phone SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                OnPropertyChanged("SelectedItem");
            }
        }

        public void AddContact(Contact contact)
        {
            var phoneContact = new PhoneContact(contact.Id, contact.Display_Name);
            foreach (var buddy in contact.Buddies.Where(b => ContactListMethods.IsCallAction(b.Buddy_Types.Id)))
            {
                var phone = new Phone(phoneContact, buddy.buddy1);
                var type = (BuddyType)buddy.Buddy_Types.Id;
                if (type != BuddyType.SIP)
                {
                    phone.TypePhone = type;
                }
                Phones.Add(phone);
            }
        }

        /// <summary>
        /// Keeps the part of the name that matches the entry, as the name writes it.
        /// </summary>
        public void HighLiteLetter(string entry)
        {
            var name = DisplayName ?? String.Empty;
            var index = String.IsNullOrEmpty(entry) ? -1 : name.IndexOf(entry, StringComparison.OrdinalIgnoreCase);
            HighLitedLetters = index < 0 ? String.Empty : name.Substring(index, entry.Length);
            OnPropertyChanged("HighLitedLetters");
        }
    }

    public class PhoneContact
    {
        public PhoneContact(long contactId, string displayName)
        {
            ContactID = contactId;
            DisplayName = displayName;
        }

        public long ContactID { get; private set; }

        public string DisplayName { get; private set; }
    }
}
