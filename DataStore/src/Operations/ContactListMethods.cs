using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using DataStore.Events;
using DataStore.HistoryProcessing;
using DataStore.Operations.MergeContacts;
using DataStore.Operations.NameResolving;
using DataStore.Presences;
using ElleLia.Abstract;
using ElleLia.Enums;
using NLog;

namespace DataStore.Operations
{
    /// <summary>
    /// Singleton behind every contact, category and buddy operation of the local store. Each public
    /// method opens its own ObvoRiaEntities on the default connection string, except the overloads
    /// that take the caller's context, which leave saving to the caller.
    /// </summary>
    public class ContactListMethods
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static readonly object Padlock = new object();
        private static ContactListMethods _instance;
        private PresenceMap _presenceMap;

        public static ContactListMethods Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (Padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ContactListMethods();
                        }
                    }
                }
                return _instance;
            }
        }

        private ContactListMethods()
        {
        }

        #region Events

        public event EventHandler<ContactsEventArgs> ContactsUpdatedEvent;
        public event EventHandler<ContactsEventArgs> ContactsRemovedEvent;
        public event EventHandler<AddBuddiesEventArgs> BuddiesAddedEvent;
        public event EventHandler<BuddiesEventArgs> BuddiesRemovedEvent;
        public event Delegates.EventContactHasHistory ContactHasHistoryEvent;
        public event EventHandler OnGWCommunityImportCompleted;

        public event EventHandler<ContactChangeBuddyStatusArgs> PresenceUpdateEvent
        {
            add { ContactPresenceNotificator.Instance.PresenceUpdateEvent += value; }
            remove { ContactPresenceNotificator.Instance.PresenceUpdateEvent -= value; }
        }

        #endregion

        #region Parts

        public HistoryMap HistoryMap
        {
            get { return HistoryMap.Instance; }
        }

        public GChatHistoryMap GChatHistoryMap
        {
            get { return GChatHistoryMap.Instance; }
        }

        public ContactResolver ContactResolver
        {
            get { return ContactResolver.Instance; }
        }

        public BuddyResolver BuddyResolver
        {
            get { return BuddyResolver.Instance; }
        }

        public MergeContactOperations MergeContacts
        {
            get { return MergeContactOperations.Instance; }
        }

        /// <summary>
        /// Presences of all stored buddies, read from the store on first use.
        /// </summary>
        public PresenceMap PresenceMap
        {
            get
            {
                if (_presenceMap == null)
                {
                    lock (Padlock)
                    {
                        if (_presenceMap == null)
                        {
                            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
                            {
                                var states = dataStore.Buddies.Include("Contact").Include("Buddy_Types").ToList()
                                    .Where(b => b.Buddy_Types != null).Select(b => (PresenceState)b).ToList();
                                _presenceMap = new PresenceMap(states);
                            }
                        }
                    }
                }
                return _presenceMap;
            }
        }

        #endregion

        #region Buddy types and actions

        public static bool IsCallAction(long buddyTypeId)
        {
            switch (buddyTypeId)
            {
                case (long)BuddyType.SIP:
                case (long)BuddyType.OfficePhone:
                case (long)BuddyType.MobilePhone:
                case (long)BuddyType.HomePhone:
                case (long)BuddyType.OtherPhone:
                    return true;
            }
            return false;
        }

        public static bool IsSMSAction(long buddyTypeId)
        {
            return buddyTypeId == (long)BuddyType.MobilePhone;
        }

        public Buddy_Types GetBuddyType(ObvoRiaEntities dataStore, BuddyType buddyTypeKinds, bool useSql = false)
        {
            long buddyTypeId = (int)buddyTypeKinds;
            if (useSql)
            {
                ObjectQuery<Buddy_Types> buddyTypes = dataStore.CreateQuery<Buddy_Types>(
                    "SELECT VALUE buddy_type FROM ObvoRiaEntities.Buddy_Types AS buddy_type WHERE buddy_type.Id = @id",
                    new ObjectParameter("id", buddyTypeId));
                return buddyTypes.FirstOrDefault();
            }
            return dataStore.Buddy_Types.FirstOrDefault(p => p.Id == buddyTypeId);
        }

        /// <summary>
        /// Finds a buddy type by its title, ignoring case; a name of the BuddyType enum that has no
        /// row of that title is looked up by its value.
        /// </summary>
        public Buddy_Types GetBuddyTypesByName(ObvoRiaEntities dataStore, string buddyTypeName)
        {
            if (string.IsNullOrEmpty(buddyTypeName))
            {
                return null;
            }
            var name = buddyTypeName.ToLower();
            var buddyType = dataStore.Buddy_Types.FirstOrDefault(p => p.Buddy_Type_Title.ToLower() == name);
            BuddyType kind;
            if (buddyType == null && Enum.TryParse(buddyTypeName, true, out kind))
            {
                buddyType = GetBuddyType(dataStore, kind);
            }
            return buddyType;
        }

        public BuddyType GetbuddyTypeKinds(Buddy_Types buddyTypes)
        {
            return (BuddyType)buddyTypes.Id;
        }

        public Categories_Type GetCategoryTypes(ObvoRiaEntities dataStore, CategoryType categoryType)
        {
            var typeId = (long)categoryType;
            return dataStore.Categories_Type.FirstOrDefault(p => p.id == typeId);
        }

        #endregion

        #region Contacts

        public Contact GetContactById(long contactId, bool includeBuddies = true)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return GetContactById(dataStore, contactId, true, includeBuddies);
            }
        }

        public Contact GetContactById(ObvoRiaEntities dataStore, long contactId, bool includeCategory = false, bool includeBuddies = false)
        {
            ObjectQuery<Contact> contacts = dataStore.Contacts;
            if (includeCategory)
            {
                contacts = contacts.Include("Category.Categories_Type");
            }
            if (includeBuddies)
            {
                contacts = contacts.Include("Buddies.Buddy_Types");
            }
            return contacts.FirstOrDefault(p => p.Id == contactId);
        }

        public Contact GetContactByBuddy(string buddy, BuddyType buddyType, bool includeHistory)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var contact = GetContactsForBuddy(dataStore, buddy, buddyType).FirstOrDefault();
                if (contact != null)
                {
                    contact = GetContactById(dataStore, contact.Id, true, true);
                    if (includeHistory)
                    {
                        contact.Histories.Load();
                    }
                }
                return contact;
            }
        }

        public IEnumerable<Contact> GetContactsForBuddy(ObvoRiaEntities dataStore, string buddy, BuddyType buddyType)
        {
            var typeId = (long)buddyType;
            var value = (buddy ?? string.Empty).ToLower();
            return dataStore.Contacts.Include("Category.Categories_Type").Include("Buddies.Buddy_Types")
                .Where(p => p.Buddies.Any(b => b.Buddy_Types.Id == typeId && b.buddy1.ToLower() == value)).ToList();
        }

        public List<Contact> GetContactsWithEmail(string email)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return GetContactsForBuddy(dataStore, email, BuddyType.Email).ToList();
            }
        }

        public Contact GetContactWithEmailForImport(ObvoRiaEntities dataStore, string email, bool includeOnline)
        {
            return GetContactsForBuddy(dataStore, email, BuddyType.XMPP)
                .FirstOrDefault(p => includeOnline || !IsOnlineCategory(p.Category));
        }

        public IEnumerable<Contact> GetContactsFromCategory(long categoryId, bool includeBuddies)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                ObjectQuery<Contact> contacts = dataStore.Contacts.Include("Category");
                if (includeBuddies)
                {
                    contacts = contacts.Include("Buddies.Buddy_Types");
                }
                return contacts.Where(p => p.Category.Id == categoryId).ToList();
            }
        }

        /// <summary>
        /// Adds a contact for a buddy reported by an account, in the category of the given name
        /// (made when missing), with the buddy and the buddies found in its information.
        /// </summary>
        public Contact AddContact(ContactImportInformation info, string buddy, BuddyType buddyType, string categoryName)
        {
            Contact contact;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                contact = AddContact(dataStore, info, categoryName, false);
                if (!string.IsNullOrEmpty(buddy) && !contact.Buddies.Any(b => b.buddy1 == buddy && b.Buddy_Types.Id == (long)buddyType))
                {
                    AddBuddy(dataStore, contact, buddyType, buddy);
                }
                if (string.IsNullOrEmpty(contact.Display_Name) && buddy != null)
                {
                    contact.Display_Name = buddy;
                }
                dataStore.SaveChanges();
                RaiseEventAfterImport(dataStore, ActionToDo.Add, new List<Contact> { contact });
            }
            return contact;
        }

        /// <summary>
        /// Adds a contact in the caller's context. The category is made when missing; the
        /// contact is saved only when saveChanges is set.
        /// </summary>
        public Contact AddContact(ObvoRiaEntities dataStore, ContactImportInformation info, string categoryName, bool saveChanges)
        {
            var contact = new Contact { Category = GetOrAddCategory(dataStore, categoryName) };
            FillContact(dataStore, contact, info);
            contact.Add(dataStore);
            if (saveChanges)
            {
                dataStore.SaveChanges();
            }
            return contact;
        }

        /// <summary>
        /// Copies the imported information into the contact and adds the buddies it lacks.
        /// </summary>
        public Contact UpdateContact(ObvoRiaEntities dataStore, Contact contact, ContactImportInformation info)
        {
            if (contact != null)
            {
                FillContact(dataStore, contact, info);
            }
            return contact;
        }

        /// <summary>
        /// Stores imported contacts. For an online address book, contacts are matched by their
        /// GroupWise id and marked as updated; otherwise they are added to the named category.
        /// </summary>
        public void SaveContacts(IEnumerable<ContactImportInformation> contacts, string categoryNameOrBookId, bool isOnlineBook)
        {
            var added = new List<Contact>();
            var updated = new List<Contact>();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var category = isOnlineBook
                    ? dataStore.Categories.FirstOrDefault(p => p.onlineAddressBookId == categoryNameOrBookId)
                    : GetOrAddCategory(dataStore, categoryNameOrBookId);
                if (category != null)
                {
                    foreach (var info in contacts)
                    {
                        Contact contact = null;
                        string id;
                        if (isOnlineBook && TryGetValue(info, "idgroupwise", out id))
                        {
                            contact = dataStore.Contacts.Include("Buddies.Buddy_Types").FirstOrDefault(p => p.Category.Id == category.Id && p.idgroupwise == id);
                        }
                        if (contact == null)
                        {
                            contact = new Contact { Category = category };
                            contact.Add(dataStore);
                            added.Add(contact);
                        }
                        else
                        {
                            updated.Add(contact);
                        }
                        FillContact(dataStore, contact, info);
                        contact.gwContactUpdated = true;
                    }
                    if (isOnlineBook)
                    {
                        category.LastUpdate = DateTime.Now;
                    }
                    dataStore.SaveChanges();
                    RaiseEventAfterImport(dataStore, ActionToDo.Add, added);
                    RaiseEventAfterImport(dataStore, ActionToDo.Update, updated);
                }
            }
            if (OnGWCommunityImportCompleted != null)
            {
                OnGWCommunityImportCompleted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Removes contacts with their buddies. When a contact has history, ContactHasHistoryEvent
        /// asks whether to delete it; kept history loses its link to the contact.
        /// </summary>
        public void RemoveContacts(IEnumerable<long> contactsId)
        {
            RemoveContacts(contactsId, false);
        }

        private void RemoveContacts(IEnumerable<long> contactsId, bool keepHistory)
        {
            var removed = new List<Contact>();
            var removedBuddies = new List<PresenceState>();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var apply = new ApplyDeleteHistories();
                var asked = false;
                foreach (var contactId in contactsId.ToList())
                {
                    var contact = GetContactById(dataStore, contactId, true, true);
                    if (contact == null)
                    {
                        continue;
                    }
                    var histories = dataStore.Histories.Where(p => p.Contact.Id == contactId).ToList();
                    if (histories.Count > 0 && !keepHistory)
                    {
                        if ((!asked || !apply.ApplyForAll) && ContactHasHistoryEvent != null)
                        {
                            apply.Delete = false;
                            ContactHasHistoryEvent(this, contact, apply);
                            asked = true;
                        }
                        if (apply.Delete)
                        {
                            HistoryMap.RemoveHistoriesOfContact(dataStore, contact);
                        }
                    }
                    foreach (var history in histories.Where(p => p.EntityState != System.Data.Entity.EntityState.Deleted))
                    {
                        history.Contact = null;
                    }
                    foreach (var avatar in contact.CustomAvatars.CreateSourceQuery().ToList())
                    {
                        dataStore.DeleteObject(avatar);
                    }
                    foreach (var marked in contact.MarkedContacts.CreateSourceQuery().ToList())
                    {
                        dataStore.DeleteObject(marked);
                    }
                    foreach (var buddy in contact.Buddies.Where(b => b.Buddy_Types != null).ToList())
                    {
                        removedBuddies.Add((PresenceState)buddy);
                        buddy.Remove(dataStore);
                    }
                    removed.Add(contact);
                    contact.Remove(dataStore);
                }
                dataStore.SaveChanges();

                RemovePresences(dataStore, removedBuddies);
            }
            if (removed.Count > 0 && ContactsRemovedEvent != null)
            {
                ContactsRemovedEvent(this, new ContactsEventArgs(removed, false, string.Empty));
            }
        }

        public void MoveContacts(IEnumerable<long> contactsId, long categoryId)
        {
            var moved = new List<Contact>();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var category = dataStore.Categories.FirstOrDefault(p => p.Id == categoryId);
                if (category == null)
                {
                    return;
                }
                foreach (var contactId in contactsId)
                {
                    var contact = GetContactById(dataStore, contactId, true, true);
                    if (contact != null)
                    {
                        contact.Category = category;
                        moved.Add(contact);
                    }
                }
                dataStore.SaveChanges();
            }
            RaiseContactsUpdated(moved);
        }

        public void UpdateDisplayName(long contactId, string displayName)
        {
            UpdateContactValue(contactId, contact => contact.Display_Name = displayName);
        }

        public void SaveContactHistory(long contactId, bool save)
        {
            UpdateContactValue(contactId, contact => contact.Save_History = save);
        }

        public void PinContact(long contactId)
        {
            UpdateContactValue(contactId, contact => contact.ContactMarker = 1);
        }

        public void PinContactFromFlagStatus(long contactId)
        {
            PinContact(contactId);
        }

        public void UnpinContact(long contactId)
        {
            UpdateContactValue(contactId, contact => contact.ContactMarker = 0);
        }

        public void FlagContact(long contactId)
        {
            UpdateContactValue(contactId, contact => contact.ContactMarker = 2);
        }

        public void FlagContactfromPinStatus(long contactId)
        {
            FlagContact(contactId);
        }

        public void UnflagContact(long contactId)
        {
            UnpinContact(contactId);
        }

        /// <summary>
        /// True for a contact of an online address book, which can't be edited here.
        /// </summary>
        public bool IsContactOnline(long contactId)
        {
            var contact = GetContactById(contactId, false);
            return contact != null && IsOnlineCategory(contact.Category);
        }

        /// <summary>
        /// History is kept for unknown contacts and for contacts that don't turn it off.
        /// </summary>
        public bool IsNeedToSaveHistory(long contactId)
        {
            var contact = GetContactById(contactId, false);
            return contact == null || contact.Save_History != false;
        }

        public bool IsHistoryEmpty(long contactId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return !dataStore.Histories.Any(p => p.Contact.Id == contactId);
            }
        }

        public DataTable GetContactsForExport()
        {
            var table = new DataTable("Contacts");
            var fields = new[] { "First_Name", "Last_Name", "Display_Name", "Company", "Department", "Office", "Title", "Profession",
                                 "Home_Address", "Business_Address", "Other_Address", "Country", "Birthday" };
            foreach (var field in fields)
            {
                table.Columns.Add(field);
            }
            table.Columns.Add("Category");
            table.Columns.Add("Buddies");
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                foreach (var contact in dataStore.Contacts.Include("Category").Include("Buddies.Buddy_Types").OrderBy(p => p.Display_Name))
                {
                    var row = table.NewRow();
                    foreach (var field in fields)
                    {
                        row[field] = contact.GetPropertyValue(field);
                    }
                    row["Category"] = contact.Category != null ? contact.Category.Category_Title : string.Empty;
                    row["Buddies"] = string.Join(";", contact.Buddies.Select(b => b.Buddy_Types.Buddy_Type_Title + ":" + b.buddy1));
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        public void RaiseEventAfterImport(ObvoRiaEntities dataStore, ActionToDo action, IEnumerable<Contact> contacts)
        {
            var list = contacts.ToList();
            if (list.Count == 0)
            {
                return;
            }
            if (action == ActionToDo.Add)
            {
                var buddies = list.SelectMany(c => c.Buddies).Where(b => b.Buddy_Types != null).ToList();
                PresenceMap.UpdatePresences(buddies.Select(b => (PresenceState)b).ToList());
                if (BuddiesAddedEvent != null)
                {
                    foreach (var group in buddies.GroupBy(b => b.Buddy_Types.Id))
                    {
                        var infos = group.Select(b => new BuddyInfo(b.Contact.Display_Name, b.buddy1)).ToList();
                        BuddiesAddedEvent(this, new AddBuddiesEventArgs(infos, (BuddyType)group.Key, false, string.Empty));
                    }
                }
            }
            RaiseContactsUpdated(list);
        }

        public void RaiseEventContactAfterMerge(Contact contact, List<PresenceState> movedBuddies)
        {
            PresenceMap.ChangePresences(movedBuddies, contact.Id);
            RaiseContactsUpdated(new List<Contact> { contact });
        }

        #endregion

        #region Buddies

        public Buddy GetBuddy(string buddy, BuddyType buddyType, bool includeContact)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return GetBuddy(dataStore, buddy, buddyType, includeContact);
            }
        }

        public Buddy GetBuddy(ObvoRiaEntities dataStore, string buddy, BuddyType buddyType, bool includeContact)
        {
            var typeId = (long)buddyType;
            ObjectQuery<Buddy> buddies = dataStore.Buddies.Include("Buddy_Types");
            if (includeContact)
            {
                buddies = buddies.Include("Contact.Category");
            }
            var value = (buddy ?? string.Empty).ToLower();
            return buddies.FirstOrDefault(p => p.Buddy_Types.Id == typeId && p.buddy1.ToLower() == value);
        }

        public Buddy GetSingleBuddy(ObvoRiaEntities dataStore, string buddy, long buddyType)
        {
            return GetBuddy(dataStore, buddy, (BuddyType)buddyType, true);
        }

        public List<Buddy> GetBuddiesList(string buddy, BuddyType buddyType)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return GetBuddiesList(dataStore, buddy, GetBuddyType(dataStore, buddyType));
            }
        }

        public List<Buddy> GetBuddiesList(ObvoRiaEntities dataStore, string buddy, Buddy_Types buddyType)
        {
            if (buddyType == null)
            {
                return null;
            }
            var value = (buddy ?? string.Empty).ToLower();
            return dataStore.Buddies.Include("Buddy_Types").Include("Contact.Category.Categories_Type")
                .Where(p => p.Buddy_Types.Id == buddyType.Id && p.buddy1.ToLower() == value && p.Contact != null).ToList();
        }

        public IEnumerable<string> GetBuddiesByDomain(string domain, BuddyType buddyType)
        {
            var typeId = (long)buddyType;
            var suffix = "@" + domain;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return dataStore.Buddies.Where(p => p.Buddy_Types.Id == typeId && p.buddy1.EndsWith(suffix))
                    .Select(p => p.buddy1).Distinct().ToList();
            }
        }

        public bool IsBuddyExist(string buddy, BuddyType buddyType)
        {
            return GetBuddy(buddy, buddyType, false) != null;
        }

        public void UpdateBuddy(Buddy buddy)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var stored = dataStore.Buddies.FirstOrDefault(p => p.Id == buddy.Id);
                if (stored != null)
                {
                    stored.buddy1 = buddy.buddy1;
                    stored.Is_Default_IM = buddy.Is_Default_IM;
                    stored.Is_Default_Phone = buddy.Is_Default_Phone;
                    stored.Account = buddy.Account;
                    dataStore.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Finds the full GroupWise name ("user.context.tree") of a buddy stored under its short id;
        /// without a match the given id is returned.
        /// </summary>
        public string GetFullNovellBuddyName(string novellId)
        {
            var typeId = (long)BuddyType.NOVELL;
            var prefix = novellId + ".";
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var buddy = dataStore.Buddies.FirstOrDefault(p => p.Buddy_Types.Id == typeId && p.buddy1.StartsWith(prefix));
                return buddy != null ? buddy.buddy1 : novellId;
            }
        }

        #endregion

        #region Presence

        /// <summary>
        /// Stores a presence reported by an account and, when canNotify is set, queues a
        /// notification that names the contact by the alias when useAlias is set.
        /// </summary>
        public void UpdatePresence(PresenceState presence, string alias, string protocol, bool useAlias, bool canNotify)
        {
            var updated = PresenceMap.TryUpdatePresence(presence);
            if (updated && canNotify)
            {
                var name = useAlias && !string.IsNullOrEmpty(alias) ? alias : presence.Buddy;
                ContactPresenceNotificator.Instance.AddChangedPresenceContact(name, protocol, ((BuddyStatus)(int)presence.Presence).ToString());
            }
        }

        public void UpdatePresence(string buddy, BuddyType buddyType, long presence, AccountId accountId, bool canNotify)
        {
            UpdatePresence(new PresenceState(buddy, (long)buddyType, presence, accountId), buddy, buddyType.ToString(), false, canNotify);
        }

        #endregion

        #region Categories

        public Category GetCategoryById(long categoryId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return dataStore.Categories.Include("Categories_Type").FirstOrDefault(p => p.Id == categoryId);
            }
        }

        public Category GetCategoryByName(string categoryName, StringComparison comparison)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return dataStore.Categories.Include("Categories_Type").ToList()
                    .FirstOrDefault(p => string.Equals(p.Category_Title, categoryName, comparison));
            }
        }

        public List<string> GetCategoriesTitles(bool includeOnline)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return dataStore.Categories.Include("Categories_Type").ToList()
                    .Where(p => includeOnline || !IsOnlineCategory(p))
                    .Select(p => p.Category_Title).OrderBy(p => p).ToList();
            }
        }

        public bool IsCategoryExist(string categoryName)
        {
            return GetCategoryByName(categoryName, StringComparison.CurrentCultureIgnoreCase) != null;
        }

        public Category AddCategory(string categoryName)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var category = GetOrAddCategory(dataStore, categoryName);
                dataStore.SaveChanges();
                return category;
            }
        }

        /// <summary>
        /// Saves a category's changed title.
        /// </summary>
        public void Update(Category category)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var stored = dataStore.Categories.FirstOrDefault(p => p.Id == category.Id);
                if (stored != null)
                {
                    stored.Category_Title = category.Category_Title;
                    dataStore.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Adds the category of an online address book; false when it is already stored.
        /// </summary>
        public bool AddOnlineCategory(string name, string onlineBookId, AddressBookOwner owner)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                if (dataStore.Categories.Any(p => p.onlineAddressBookId == onlineBookId))
                {
                    return false;
                }
                var type = owner == AddressBookOwner.GroupWise ? CategoryType.gwonlineab : CategoryType.exchangeonlineab;
                var category = new Category
                {
                    Category_Title = name,
                    onlineAddressBookId = onlineBookId,
                    Categories_Type = GetCategoryTypes(dataStore, type)
                };
                category.Add(dataStore);
                dataStore.SaveChanges();
                return true;
            }
        }

        public Category GetOnlineCategory(string onlineBookId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return dataStore.Categories.Include("Categories_Type").FirstOrDefault(p => p.onlineAddressBookId == onlineBookId);
            }
        }

        /// <summary>
        /// Category ids with the online address book ids of the given type.
        /// </summary>
        public Dictionary<long, string> GetOnlineCategoriesDictionary(CategoryType categoryType)
        {
            var typeId = (long)categoryType;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return dataStore.Categories.Where(p => p.Categories_Type.id == typeId)
                    .ToDictionary(p => p.Id, p => p.onlineAddressBookId);
            }
        }

        /// <summary>
        /// Marks all contacts of an online address book as not updated, before it is saved again.
        /// </summary>
        public void SetUnsyncStateForOnlineCategory(string onlineBookId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                foreach (var contact in dataStore.Contacts.Where(p => p.Category.onlineAddressBookId == onlineBookId))
                {
                    contact.gwContactUpdated = false;
                }
                dataStore.SaveChanges();
            }
        }

        /// <summary>
        /// Removes the contacts of an online address book that its last save did not update.
        /// </summary>
        public void RemoveMissingContactsFromOnlineAddressBook(string onlineBookId)
        {
            List<long> ids;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                ids = dataStore.Contacts.Where(p => p.Category.onlineAddressBookId == onlineBookId && p.gwContactUpdated != true)
                    .Select(p => p.Id).ToList();
            }
            RemoveContacts(ids, true);
        }

        /// <summary>
        /// Removes a category with its contacts; the history of an online book's contacts is kept
        /// without asking.
        /// </summary>
        public void RemoveCategory(long categoryId, bool isOnlineCategory)
        {
            RemoveCategories(new List<long> { categoryId }, isOnlineCategory);
        }

        public void RemoveCategories(IEnumerable<long> categoriesId, bool isOnlineCategory)
        {
            var ids = categoriesId.ToList();
            List<long> contactIds;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                contactIds = dataStore.Contacts.Where(p => ids.Contains(p.Category.Id)).Select(p => p.Id).ToList();
            }
            RemoveContacts(contactIds, isOnlineCategory);
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                foreach (var category in dataStore.Categories.Where(p => ids.Contains(p.Id)).ToList())
                {
                    foreach (var marked in dataStore.MarkedContacts.Where(p => p.Category.Id == category.Id).ToList())
                    {
                        marked.Category = null;
                    }
                    category.Remove(dataStore);
                }
                dataStore.SaveChanges();
            }
        }

        #endregion

        #region Avatars

        public byte[] GetContactAvatar(long contactId)
        {
            var contact = GetContactById(contactId, false);
            return contact != null ? contact.Avatar : null;
        }

        public void SetContactAvatar(byte[] avatar, Contact contact, bool ignoreBuddyAvatar)
        {
            UpdateContactValue(contact.Id, stored =>
            {
                stored.Avatar = avatar;
                stored.IgnoreBuddyAvatar = ignoreBuddyAvatar;
            });
            contact.Avatar = avatar;
            contact.IgnoreBuddyAvatar = ignoreBuddyAvatar;
        }

        public List<CustomAvatar> GetCustomAvatars(Contact contact)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return dataStore.CustomAvatars.Where(p => p.Contact.Id == contact.Id).ToList();
            }
        }

        public void InsertNewCustomAvatars(IEnumerable<byte[]> avatars, Contact contact)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var stored = dataStore.Contacts.FirstOrDefault(p => p.Id == contact.Id);
                if (stored == null)
                {
                    return;
                }
                foreach (var avatar in avatars)
                {
                    dataStore.AddToCustomAvatars(new CustomAvatar { Avatar = avatar, Contact = stored });
                }
                dataStore.SaveChanges();
            }
        }

        public void DeleteCustomAvatars(IEnumerable<long> avatarIds)
        {
            var ids = avatarIds.ToList();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                foreach (var avatar in dataStore.CustomAvatars.Where(p => ids.Contains(p.Id)).ToList())
                {
                    dataStore.DeleteObject(avatar);
                }
                dataStore.SaveChanges();
            }
        }

        #endregion

        #region History

        /// <summary>
        /// Links the history of a buddy that has no contact yet to the contact.
        /// </summary>
        public void UpdateHistory(ObvoRiaEntities dataStore, Contact contact, string buddy)
        {
            foreach (var history in dataStore.Histories.Where(p => p.Contact == null && p.Remote_Party_Id == buddy).ToList())
            {
                history.Contact = contact;
            }
        }

        public void UpdateSelectedRowInHistory(ObvoRiaEntities dataStore, long contactId, long historyId)
        {
            var history = dataStore.Histories.FirstOrDefault(p => p.Id == historyId);
            if (history != null)
            {
                history.Contact = dataStore.Contacts.FirstOrDefault(p => p.Id == contactId);
            }
        }

        public void UpdateFileLocationInTransferHistory(ObvoRiaEntities dataStore, string fileLocation, long historyId)
        {
            var history = dataStore.Histories.FirstOrDefault(p => p.Id == historyId);
            if (history != null)
            {
                history.record_path = fileLocation;
            }
        }

        #endregion

        #region Helpers

        private static bool IsOnlineCategory(Category category)
        {
            if (category == null || category.Categories_Type == null)
            {
                return false;
            }
            var type = (CategoryType)category.Categories_Type.id;
            return type == CategoryType.gwonlineab || type == CategoryType.exchangeonlineab;
        }

        private Category GetOrAddCategory(ObvoRiaEntities dataStore, string categoryName)
        {
            var name = (categoryName ?? string.Empty).ToLower();
            var category = dataStore.Categories.FirstOrDefault(p => p.Category_Title.ToLower() == name && p.onlineAddressBookId == null)
                ?? dataStore.ObjectStateManager.GetObjectStateEntries(System.Data.Entity.EntityState.Added)
                    .Select(e => e.Entity).OfType<Category>().FirstOrDefault(p => p.Category_Title.ToLower() == name);
            if (category == null)
            {
                category = new Category { Category_Title = categoryName };
                category.Add(dataStore);
            }
            return category;
        }

        /// <summary>
        /// Reads the contact fields and buddies of imported information. Keys are the contact's
        /// field names, with or without the underscore, and BuddyType names for buddies (a
        /// trailing number allows several buddies of one type).
        /// </summary>
        private void FillContact(ObvoRiaEntities dataStore, Contact contact, ContactImportInformation info)
        {
            if (info == null || info.ContactInfo == null)
            {
                return;
            }
            var properties = typeof(Contact).GetProperties().Where(p => p.PropertyType == typeof(string)).ToList();
            foreach (var item in info.ContactInfo)
            {
                if (string.IsNullOrEmpty(item.Value))
                {
                    continue;
                }
                var key = item.Key.Replace("_", string.Empty);
                var property = properties.FirstOrDefault(p => p.Name.Replace("_", string.Empty).Equals(key, StringComparison.OrdinalIgnoreCase));
                BuddyType buddyType;
                if (property != null)
                {
                    property.SetValue(contact, item.Value, null);
                }
                else if (Enum.TryParse(key.TrimEnd("0123456789".ToCharArray()), true, out buddyType)
                         && !contact.Buddies.Any(b => b.buddy1 == item.Value && b.Buddy_Types != null && b.Buddy_Types.Id == (long)buddyType))
                {
                    AddBuddy(dataStore, contact, buddyType, item.Value);
                }
            }
            if (string.IsNullOrEmpty(contact.Display_Name))
            {
                contact.Display_Name = string.Format("{0} {1}", contact.First_Name, contact.Last_Name).Trim();
            }
            if (info.Avatar != null)
            {
                contact.Avatar = info.Avatar;
            }
            if (!string.IsNullOrEmpty(info.DefaultPhone))
            {
                foreach (var buddy in contact.Buddies)
                {
                    buddy.Is_Default_Phone = buddy.buddy1 == info.DefaultPhone;
                }
            }
        }

        private static bool TryGetValue(ContactImportInformation info, string key, out string value)
        {
            value = info.ContactInfo.FirstOrDefault(p => p.Key.Equals(key, StringComparison.OrdinalIgnoreCase)).Value;
            return !string.IsNullOrEmpty(value);
        }

        private void AddBuddy(ObvoRiaEntities dataStore, Contact contact, BuddyType buddyType, string value)
        {
            var type = GetBuddyType(dataStore, buddyType);
            if (type != null)
            {
                var buddy = new Buddy { buddy1 = value, Buddy_Types = type, Contact = contact };
                buddy.Add(dataStore);
            }
        }

        private void UpdateContactValue(long contactId, Action<Contact> change)
        {
            Contact contact;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                contact = GetContactById(dataStore, contactId, true, true);
                if (contact == null)
                {
                    return;
                }
                change(contact);
                dataStore.SaveChanges();
            }
            RaiseContactsUpdated(new List<Contact> { contact });
        }

        private void RemovePresences(ObvoRiaEntities dataStore, List<PresenceState> presences)
        {
            if (presences.Count == 0)
            {
                return;
            }
            PresenceMap.RemoveBuddies(presences);
            if (BuddiesRemovedEvent == null)
            {
                return;
            }
            foreach (var group in presences.GroupBy(p => new
            {
                p.Type,
                Remove = !dataStore.Buddies.Any(b => b.buddy1 == p.Buddy && b.Buddy_Types.Id == p.Type)
            }))
            {
                BuddiesRemovedEvent(this, new BuddiesEventArgs(group.ToList(), (BuddyType)group.Key.Type, group.Key.Remove, false, string.Empty));
            }
        }

        private void RaiseContactsUpdated(List<Contact> contacts)
        {
            if (contacts.Count > 0 && ContactsUpdatedEvent != null)
            {
                ContactsUpdatedEvent(this, new ContactsEventArgs(contacts, false, string.Empty));
            }
        }

        #endregion
    }
}
