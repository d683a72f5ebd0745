using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using DataStore;
using DataStore.Operations;
using ElleLia.Enums;
using GUI.WPF.Commands;
using GUI.WPF.ContactDetails.Args;
using GUI.WPF.ContactDetails.Commands;
using GUI.WPF.ContactDetails.Model;
using GUI.WPF.ViewModel;

namespace GUI.WPF.ContactDetails.ViewModel
{
    /// <summary>
    /// The contact details window: the contact's names, its buddies and its avatars, added to or saved in the store.
    /// </summary>
    public class ContactDetailsViewModel : ViewModelBase
    {
        private static readonly BuddyType[] REditableTypes =
        {
            BuddyType.SIP, BuddyType.XMPP, BuddyType.SKYPE, BuddyType.NOVELL, BuddyType.OfficePhone, BuddyType.MobilePhone,
            BuddyType.HomePhone, BuddyType.OtherPhone, BuddyType.Fax, BuddyType.Email, BuddyType.Facebook, BuddyType.GoogleTalk,
            BuddyType.AIM, BuddyType.ICQ, BuddyType.Lync, BuddyType.Twitter
        };

        private readonly List<byte[]> _avatars = new List<byte[]>();
        private long _contactId = -1;
        private long _categoryId = -1;
        private int _avatarIndex = -1;
        private string _firstName;
        private string _lastName;
        private string _displayName;
        private string _company;
        private string _defaultIM;

        public event EventHandler<CloseContactDetailsRequest> CloseRequest = delegate { };

        public ContactDetailsViewModel()
        {
            Buddies = new ObservableCollection<BuddiesListBoxItem>();
            FormCreatedSuccessfully = true;
            AddContactClick = new AddContactCommand(this);
            SaveContactClick = new SaveContactCommand(this);
            NextAvatarClick = new NextAvatarCommand(this);
            PreviousAvatarClick = new PreviousAvatarCommand(this);
            SetAvatarClick = new SetAvatarCommand(this);
            DeleteAvatarClick = new DeleteAvatarCommand(this);
            AddBuddyClick = new RelayCommand(o => AddBuddyItem(string.Empty, BuddyType.SIP));
        }

        public ContactDetailsViewModel(long contactId)
            : this()
        {
            Contact contact = ContactListMethods.Instance.GetContactById(contactId);
            if (contact == null)
            {
                throw new ContactNotFoundException();
            }
            LoadContact(contact);
        }

        public Guid WindowGuid { get; set; }

        public bool FormCreatedSuccessfully { get; private set; }

        public bool IsNewContact
        {
            get { return _contactId < 0; }
        }

        public ObservableCollection<BuddiesListBoxItem> Buddies { get; private set; }

        public ICommand AddContactClick { get; private set; }
        public ICommand SaveContactClick { get; private set; }
        public ICommand NextAvatarClick { get; private set; }
        public ICommand PreviousAvatarClick { get; private set; }
        public ICommand SetAvatarClick { get; private set; }
        public ICommand DeleteAvatarClick { get; private set; }
        public ICommand AddBuddyClick { get; private set; }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; OnPropertyChanged("FirstName"); }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; OnPropertyChanged("LastName"); }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; OnPropertyChanged("DisplayName"); }
        }

        public string Company
        {
            get { return _company; }
            set { _company = value; OnPropertyChanged("Company"); }
        }

        public byte[] Avatar
        {
            get { return _avatarIndex >= 0 && _avatarIndex < _avatars.Count ? _avatars[_avatarIndex] : null; }
        }

        public void SetCategory(long categoryId)
        {
            _categoryId = categoryId;
        }

        public void AddBody(string buddyName, BuddyType buddyType)
        {
            if (string.IsNullOrEmpty(buddyName))
            {
                FormCreatedSuccessfully = false;
                return;
            }
            if (Buddies.Any(b => b.Account == buddyName && b.NotConvertedBuddyType == buddyType))
            {
                return;
            }
            AddBuddyItem(buddyName, buddyType);
            if (string.IsNullOrEmpty(DisplayName))
            {
                DisplayName = buddyName;
            }
        }

        public void UpdateDefaultActions()
        {
            BuddiesListBoxItem first = Buddies.FirstOrDefault(b => !string.IsNullOrEmpty(b.Account));
            _defaultIM = first == null ? null : first.Account;
        }

        public void UpdateAfterDrop(List<KeyValuePair<long, string>> buddiesMoved, Contact contact)
        {
            Contact stored = ContactListMethods.Instance.GetContactById(contact.Id);
            if (stored != null)
            {
                LoadContact(stored);
            }
        }

        public void AddContact()
        {
            Category category = _categoryId >= 0 ? ContactListMethods.Instance.GetCategoryById(_categoryId) : null;
            Contact contact = ContactListMethods.Instance.AddContact(CreateInformation(), null, BuddyType.Unknown,
                category != null ? category.Category_Title : string.Empty);
            _contactId = contact.Id;
            if (Avatar != null)
            {
                ContactListMethods.Instance.SetContactAvatar(Avatar, contact, true);
            }
            CloseRequest(this, new CloseContactDetailsRequest(WindowGuid));
        }

        public void SaveContact()
        {
            if (IsNewContact)
            {
                AddContact();
                return;
            }
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                Contact contact = ContactListMethods.Instance.GetContactById(dataStore, _contactId, true, true);
                if (contact == null)
                {
                    throw new ContactNotFoundException();
                }
                foreach (Buddy buddy in contact.Buddies.ToList())
                {
                    if (!Buddies.Any(b => b.Account == buddy.buddy1 && buddy.Buddy_Types != null && (long)b.NotConvertedBuddyType == buddy.Buddy_Types.Id))
                    {
                        dataStore.DeleteObject(buddy);
                    }
                }
                contact.First_Name = FirstName;
                contact.Last_Name = LastName;
                contact.Display_Name = DisplayName;
                contact.Company = Company;
                ContactListMethods.Instance.UpdateContact(dataStore, contact, CreateInformation());
                dataStore.SaveChanges();
                ContactListMethods.Instance.RaiseEventAfterImport(dataStore, ActionToDo.Update, new List<Contact> { contact });
                if (Avatar != null)
                {
                    ContactListMethods.Instance.SetContactAvatar(Avatar, contact, true);
                }
            }
            CloseRequest(this, new CloseContactDetailsRequest(WindowGuid));
        }

        public void NextAvatar()
        {
            if (_avatars.Count > 0)
            {
                _avatarIndex = (_avatarIndex + 1) % _avatars.Count;
                OnPropertyChanged("Avatar");
            }
        }

        public void PreviousAvatar()
        {
            if (_avatars.Count > 0)
            {
                _avatarIndex = (_avatarIndex + _avatars.Count - 1) % _avatars.Count;
                OnPropertyChanged("Avatar");
            }
        }

        public void SetAvatar()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif" };
            if (dialog.ShowDialog() == true)
            {
                _avatars.Add(File.ReadAllBytes(dialog.FileName));
                _avatarIndex = _avatars.Count - 1;
                OnPropertyChanged("Avatar");
            }
        }

        public void DeleteAvatar()
        {
            if (Avatar == null)
            {
                return;
            }
            _avatars.RemoveAt(_avatarIndex);
            _avatarIndex = _avatars.Count - 1;
            if (!IsNewContact)
            {
                ContactListMethods.Instance.SetContactAvatar(Avatar, ContactListMethods.Instance.GetContactById(_contactId, false), false);
            }
            OnPropertyChanged("Avatar");
        }

        private void LoadContact(Contact contact)
        {
            _contactId = contact.Id;
            FirstName = contact.First_Name;
            LastName = contact.Last_Name;
            DisplayName = contact.Display_Name;
            Company = contact.Company;
            Buddies.Clear();
            foreach (Buddy buddy in contact.Buddies)
            {
                AddBuddyItem(buddy.buddy1, buddy.Buddy_Types != null ? (BuddyType)buddy.Buddy_Types.Id : BuddyType.Unknown);
            }
            _avatars.Clear();
            if (contact.Avatar != null)
            {
                _avatars.Add(contact.Avatar);
            }
            _avatars.AddRange(ContactListMethods.Instance.GetCustomAvatars(contact).Select(a => a.Avatar).Where(a => a != null));
            _avatarIndex = _avatars.Count > 0 ? 0 : -1;
            OnPropertyChanged("Avatar");
        }

        private void AddBuddyItem(string name, BuddyType type)
        {
            var types = REditableTypes.Union(new[] { type }).Select(t => new ComboBoxItemWithPicture(t)).ToList();
            var item = new BuddiesListBoxItem(name, type, types);
            item.OnDelete += (s, e) => Buddies.Remove((BuddiesListBoxItem)s);
            Buddies.Add(item);
        }

        private ElleLia.Abstract.ContactImportInformation CreateInformation()
        {
            var info = new Dictionary<string, string>
            {
                { "First_Name", FirstName },
                { "Last_Name", LastName },
                { "Display_Name", DisplayName },
                { "Company", Company }
            };
            int index = 0;
            foreach (BuddiesListBoxItem buddy in Buddies.Where(b => !string.IsNullOrEmpty(b.Account)))
            {
                info[buddy.NotConvertedBuddyType.ToString() + index++] = buddy.Account;
            }
            return new ElleLia.Abstract.ContactImportInformation(info, null);
        }
    }
}
