using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ContactListControls.Actions;
using ContactListControls.DataBinding;
using DataStore;
using DataStore.Operations;
using DataStore.SearchFilter;
using ElleLia.Common;
using ElleLia.Enums;
using NLog;

namespace ContactListControls
{
    /// <summary>
    /// The contact list: the categories of the local store, each followed by its contacts. Categories
    /// can be collapsed and can hide their offline contacts; the contacts are filtered by a search text
    /// and sorted by name or by presence. The actions of its context menu are raised as events.
    /// </summary>
    public partial class ContactsGrid : DataGridView, IRequestsOfCommunicationActions
    {
        #region [ Private Class Members ]

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private readonly ContactListMethods _storage = ContactListMethods.Instance;

        private readonly Dictionary<long, OnlineBookStatus> _bookStatuses = new Dictionary<long, OnlineBookStatus>();

        private HashSet<long> _collapsed = new HashSet<long>();

        private InvisibleCategoriesList _hideOffline = new InvisibleCategoriesList();

        private SortingType _sortingType = SortingType.Unsorted;

        private List<ViewItem> _categories = new List<ViewItem>();

        private List<ViewItem> _contacts = new List<ViewItem>();

        private HashSet<long> _filter;

        private bool _bound;

        private long _selectedGroup = -1;

        #endregion

        #region [ Events ]

        public event EventAddContactHandler AddContact;
        public event EventContactsHandler RemoveContacts;
        public event EventCategoryHandler RemoveCategory;
        public event EventCategoriesHandler RemoveCategories;
        public event EventContactHandler EditContact;
        public event EventSaveHistoryOfContactHandler SaveContactHistory;
        public event EventCategoryHandler UpdateCategory;
        public event EventMoveContactsHandler MoveContacts;
        public event EventPinContactHandler PinContact;
        public event EventPinContactHandler FlagContact;
        public event EventCategoryHandler ShowSetPriorityAction;
        public event EventContactHandler ShowContactHistory;
        public event EventCategoryHandler UpdateOnlineCategory;
        public event EventMergeContactHandler OnMergeContacts;
        public event EventSortHandler OnSort;
        public event EventHandler OnSaveSettingsChanges;
        public event EventHandler CollapseCategoryChanged;
        public event EventHandler ShowOfflineCategoryChanged;

        public event EventRequestOfCommunicationHandler MakeSIPCall;
        public event EventRequestOfCommunicationHandler MakeSkypeCall;
        public event EventRequestOfCommunicationHandler MakePhoneCall;
        public event EventRequestOfCommunicationHandler SendSMS;
        public event EventRequestOfCommunicationHandler SendFile;
        public event EventTweetHandler Tweet;
        public event EventRequestOpenChatHandler OpenChat;
        public event EventRequestOpenGroupChatHandler OpenGroupChat;

        #endregion

        #region [ Constructor ]

        public ContactsGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowDrop = true;
            ReadOnly = true;
            MultiSelect = true;
            RowHeadersVisible = false;
            ColumnHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Text",
                DataPropertyName = "Text",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
        }

        #endregion

        #region [ Settings ]

        /// <summary>
        /// Ids of the categories whose contacts are hidden.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<long> CollapsedCategories
        {
            get { return _collapsed.ToList(); }
            set
            {
                _collapsed = new HashSet<long>(value ?? Enumerable.Empty<long>());
                RefreshView();
            }
        }

        /// <summary>
        /// Categories whose offline contacts are hidden.
        /// </summary>
        [Browsable(false)]
        public InvisibleCategoriesList DontShowingOfflineContactsCategories
        {
            get { return _hideOffline; }
            set
            {
                _hideOffline = value ?? new InvisibleCategoriesList();
                RefreshView();
            }
        }

        public SortingType SortingType
        {
            get { return _sortingType; }
            set
            {
                _sortingType = value;
                RefreshView();
            }
        }

        /// <summary>
        /// Set when the contact list is attached to the main window.
        /// </summary>
        [Browsable(false)]
        public bool InAttachedState { get; set; }

        #endregion

        #region [ Binding ]

        /// <summary>
        /// Reads the categories and contacts from the store and shows them; from then on the grid
        /// follows the store's changes and the buddies' presences.
        /// </summary>
        public void DataBind()
        {
            if (!_bound)
            {
                _bound = true;
                _storage.ContactsUpdatedEvent += StorageChanged;
                _storage.ContactsRemovedEvent += StorageChanged;
                _storage.PresenceMap.PresencesChangedEvent += PresencesChanged;
            }

            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var categories = dataStore.Categories.Include("Categories_Type").Include("Contacts").ToList()
                    .OrderBy(c => c.Category_Title, StringComparer.CurrentCultureIgnoreCase).ToList();

                _categories = categories.Select(c => new ViewItem(c)).ToList();
                _contacts = categories.Zip(_categories, (c, item) => c.Contacts.Select(contact => new ViewItem(item, contact)))
                    .SelectMany(c => c).ToList();
            }

            RefreshView();
        }

        /// <summary>
        /// Shows only the contacts found by the text in the fields that the filter names; an empty text shows all.
        /// </summary>
        public void UpdateFilter(string text, SearchAttributeFilter filter)
        {
            _filter = string.IsNullOrEmpty(text) ? null : ContactFilter.GetFilteredContacts(text, filter);
            RefreshView();
        }

        /// <summary>
        /// Shows the state of an online address book in its category's row.
        /// </summary>
        public void UpdateOnlineBookStatus(Category onlineBook, OnlineBookStatus bookStatus)
        {
            _bookStatuses[onlineBook.Id] = bookStatus;
            RefreshView();
        }

        /// <summary>
        /// Makes the texts of the rows again, as after a change of language.
        /// </summary>
        public void RefreshText()
        {
            RefreshView();
        }

        /// <summary>
        /// An account came online: the presences of its buddies change.
        /// </summary>
        public void OnAcountConnected(string accountId)
        {
            RunOnGrid(RefreshView);
        }

        private void StorageChanged(object sender, EventArgs e)
        {
            RunOnGrid(DataBind);
        }

        private void PresencesChanged(object sender, EventArgs e)
        {
            RunOnGrid(RefreshView);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _bound)
            {
                _storage.ContactsUpdatedEvent -= StorageChanged;
                _storage.ContactsRemovedEvent -= StorageChanged;
                _storage.PresenceMap.PresencesChangedEvent -= PresencesChanged;
            }
            base.Dispose(disposing);
        }

        private void RunOnGrid(Action action)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Binds the rows to show: each category, then its contacts unless it is collapsed.
        /// </summary>
        private void RefreshView()
        {
            if (!_bound)
            {
                return;
            }

            var rows = new List<ViewItem>();

            foreach (var category in _categories)
            {
                var contacts = _contacts.Where(c => c.CategoryId == category.CategoryId).ToList();
                foreach (var contact in contacts)
                {
                    contact.Presence = GetPresence(contact.ContactId);
                }

                var shown = contacts.Where(c => (_filter == null || _filter.Contains(c.ContactId))
                                                && (c.IsOnline || !_hideOffline.Contains(category.CategoryId)));
                shown = _sortingType == SortingType.ByPresence
                    ? shown.OrderBy(c => Rank(c.Presence)).ThenBy(c => c.DisplayName, StringComparer.CurrentCultureIgnoreCase)
                    : shown.OrderBy(c => c.DisplayName, StringComparer.CurrentCultureIgnoreCase);
                var shownList = shown.ToList();

                if (_filter != null && shownList.Count == 0)
                {
                    continue;
                }

                var collapsed = _collapsed.Contains(category.CategoryId);
                category.Text = GetCategoryText(category, contacts, collapsed);
                rows.Add(category);

                if (!collapsed)
                {
                    foreach (var contact in shownList)
                    {
                        contact.Text = "    " + contact.DisplayName;
                    }
                    rows.AddRange(shownList);
                }
            }

            var selected = GetSelectedItems().Select(Key).ToList();

            DataSource = rows;

            ClearSelection();
            foreach (DataGridViewRow row in Rows)
            {
                row.Selected = selected.Contains(Key((ViewItem)row.DataBoundItem));
            }
        }

        private string GetCategoryText(ViewItem category, List<ViewItem> contacts, bool collapsed)
        {
            var text = string.Format("{0} {1} ({2}/{3})", collapsed ? "+" : "-", category.CategoryTitle,
                contacts.Count(c => c.IsOnline), contacts.Count);

            OnlineBookStatus status;
            if (_bookStatuses.TryGetValue(category.CategoryId, out status) && status != OnlineBookStatus.Synchronized)
            {
                text += " [" + status + "]";
            }

            return text;
        }

        /// <summary>
        /// The best presence among the buddies of the contact.
        /// </summary>
        private BuddyStatus GetPresence(long contactId)
        {
            return _storage.PresenceMap.GetContactPresences(contactId)
                .Select(p => (BuddyStatus)(int)p.Presence)
                .OrderBy(Rank)
                .DefaultIfEmpty(BuddyStatus.Offline)
                .First();
        }

        private static int Rank(BuddyStatus status)
        {
            switch (status)
            {
                case BuddyStatus.ONLINE:
                    return 0;
                case BuddyStatus.TALKING:
                case BuddyStatus.BUSY:
                case BuddyStatus.DND:
                    return 1;
                case BuddyStatus.AWAY:
                case BuddyStatus.NOTAVAILABLE:
                    return 2;
                default:
                    return 3;
            }
        }

        private static string Key(ViewItem item)
        {
            return item.IsCategory ? "g" + item.CategoryId : "c" + item.ContactId;
        }

        #endregion

        #region [ Collapse and offline contacts ]

        private void ToggleCollapsed(long categoryId)
        {
            if (!_collapsed.Remove(categoryId))
            {
                _collapsed.Add(categoryId);
            }
            RefreshView();
            RaiseSettingChanged(CollapseCategoryChanged);
        }

        private void ToggleShowOffline(long categoryId)
        {
            if (!_hideOffline.Remove(categoryId.ToString()))
            {
                _hideOffline.Add(categoryId.ToString());
            }
            RefreshView();
            RaiseSettingChanged(ShowOfflineCategoryChanged);
        }

        private void RaiseSettingChanged(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            if (OnSaveSettingsChanges != null)
            {
                OnSaveSettingsChanges(this, EventArgs.Empty);
            }
        }

        #endregion

        #region [ Selection ]

        /// <summary>
        /// Category of the row clicked last, -1 before any click.
        /// </summary>
        public long GetIDSelectedGroup()
        {
            return _selectedGroup;
        }

        public bool IsSelectedContacts(IEnumerable<ViewItem> items)
        {
            return items.Any() && items.All(i => !i.IsCategory);
        }

        public bool IsSelectedCategories(IEnumerable<ViewItem> items)
        {
            return items.Any() && items.All(i => i.IsCategory);
        }

        /// <summary>
        /// True when no selected contact belongs to an online address book, so all can be removed.
        /// </summary>
        public bool IsSelectedContactsNotOnline(IEnumerable<ViewItem> items)
        {
            return items.Where(i => !i.IsCategory).All(i => !i.IsOnlineBook);
        }

        private List<ViewItem> GetSelectedItems()
        {
            return SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as ViewItem).Where(i => i != null).ToList();
        }

        private ViewItem GetItem(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < Rows.Count ? Rows[rowIndex].DataBoundItem as ViewItem : null;
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            var item = GetItem(e.RowIndex);
            if (item != null)
            {
                _selectedGroup = item.CategoryId;
                if (e.Button == MouseButtons.Right && !Rows[e.RowIndex].Selected)
                {
                    ClearSelection();
                    Rows[e.RowIndex].Selected = true;
                }
            }
            base.OnCellMouseDown(e);
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            var item = GetItem(e.RowIndex);
            if (item != null && item.IsCategory && ModifierKeys == Keys.None)
            {
                ToggleCollapsed(item.CategoryId);
            }
        }

        #endregion
    }
}
