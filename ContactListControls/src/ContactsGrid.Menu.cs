using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ContactListControls.Actions;
using ContactListControls.DataBinding;
using ContactListControls.Utils;
using DataStore;
using ElleLia.Enums;
using Locale;

namespace ContactListControls
{
    /// <summary>
    /// Context menus of the contact grid and dragging contacts onto categories (move) or onto contacts (merge).
    /// </summary>
    public partial class ContactsGrid
    {
        #region [ Context menus ]

        /// <summary>
        /// Actions present for the contact: chats, calls, SMS, files and tweets with its buddies, and its own settings.
        /// </summary>
        public ContextMenuStrip GetContextMenu(long contactId)
        {
            var menu = new ContextMenuStrip();
            var contact = _storage.GetContactById(contactId, true);
            if (contact == null)
            {
                return menu;
            }

            var name = contact.Display_Name;
            var chats = ContextMenuBuilder.GetChatItems(contactId).ToList();
            var calls = ContextMenuBuilder.GetCallItems(contactId).ToList();

            AddBuddies(menu, "RContextMenuOpenChat", chats, b => OpenChat, (h, b) => h(this, ContextMenuBuilder.CreateOpenChatRequest(contact, b, false)));
            AddBuddies(menu, "Open conference chat", chats, b => OpenGroupChat, (h, b) => h(this, ContextMenuBuilder.CreateOpenChatRequest(contact, b, true)));
            AddBuddies(menu, "Make call", calls.Concat(ContextMenuBuilder.GetItems(contactId, BuddyType.SKYPE)), GetCallHandler,
                (h, b) => h(this, ContextMenuBuilder.CreateEventRequst(contactId, b, name)));
            AddBuddies(menu, "Send SMS", ContextMenuBuilder.GetSMSItems(contactId), b => SendSMS, (h, b) => h(this, ContextMenuBuilder.CreateEventRequst(contactId, b, name)));
            AddBuddies(menu, "Send file", chats, b => SendFile, (h, b) => h(this, ContextMenuBuilder.CreateEventRequst(contactId, b, name)));
            AddBuddies(menu, "RContextMenuTweet", ContextMenuBuilder.GetItems(contactId, BuddyType.Twitter), b => Tweet, (h, b) => h(this, new EventTweetArgs(b.buddy1)));
            menu.Items.Add(new ToolStripSeparator());

            var isOnlineBook = _storage.IsContactOnline(contactId);
            if (!isOnlineBook)
            {
                AddItem(menu.Items, "Contact details", () => EditContact?.Invoke(this, new EventContactArgs(contactId)));
            }
            AddItem(menu.Items, "View history", () => ShowContactHistory?.Invoke(this, new EventContactArgs(contactId)));
            var saveHistory = contact.Save_History != false;
            AddItem(menu.Items, "RContextMenuSaveHistory", () => SaveContactHistory?.Invoke(this, new EventSaveHistoryOfContactArgs(contactId, !saveHistory))).Checked = saveHistory;
            var marker = contact.ContactMarker;
            AddItem(menu.Items, marker == 1 ? "RContextMenuUnpin" : "RContextMenuPin", () => PinContact?.Invoke(this, new EventPinContactArgs(contactId, marker)));
            AddItem(menu.Items, marker == 2 ? "RContextMenuUnflag" : "RContextMenuFlag", () => FlagContact?.Invoke(this, new EventPinContactArgs(contactId, marker)));

            if (!isOnlineBook)
            {
                AddContactsItems(menu, new List<long> { contactId }, contact.Category != null ? contact.Category.Id : -1);
            }
            AddSortItem(menu);
            return menu;
        }

        /// <summary>
        /// Actions for a category: add a contact, rename, remove, hide offline contacts; an online book can be updated.
        /// </summary>
        private ContextMenuStrip GetCategoryMenu(ViewItem category)
        {
            var menu = new ContextMenuStrip();
            var id = category.CategoryId;
            if (category.IsOnlineBook)
            {
                AddItem(menu.Items, "RContextMenuUpdateOnlineBook", () => UpdateOnlineCategory?.Invoke(this, new EventCategoryArgs(id)));
            }
            else
            {
                AddItem(menu.Items, "AddContacts", () => AddContact?.Invoke(this, new EventAddContactArgs(id)));
                AddItem(menu.Items, "RContextMenuRenameCategory", () => UpdateCategory?.Invoke(this, new EventCategoryArgs(id)));
                AddItem(menu.Items, "RContextMenuRemove", () => RemoveCategory?.Invoke(this, new EventCategoryArgs(id)));
            }
            AddItem(menu.Items, "RContextMenuPriorityAction", () => ShowSetPriorityAction?.Invoke(this, new EventCategoryArgs(id)));
            AddItem(menu.Items, "RContextMenuShowOffline", () => ToggleShowOffline(id)).Checked = !_hideOffline.Contains(id);
            AddSortItem(menu);
            return menu;
        }

        /// <summary>
        /// Actions for several selected rows: remove or move contacts, remove categories.
        /// </summary>
        private ContextMenuStrip GetSelectionMenu(List<ViewItem> items)
        {
            var menu = new ContextMenuStrip();
            if (IsSelectedContacts(items) && IsSelectedContactsNotOnline(items))
            {
                AddContactsItems(menu, items.Select(i => i.ContactId).ToList(), -1);
            }
            else if (IsSelectedCategories(items))
            {
                var ids = items.Where(i => !i.IsOnlineBook).Select(i => i.CategoryId).ToList();
                if (ids.Count > 0)
                {
                    AddItem(menu.Items, "RContextMenuRemove", () => RemoveCategories?.Invoke(this, new EventCategoriesArgs(ids)));
                }
            }
            return menu;
        }

        /// <summary>
        /// Move to another local category and remove.
        /// </summary>
        private void AddContactsItems(ContextMenuStrip menu, List<long> contactsId, long fromCategoryId)
        {
            var move = new ToolStripMenuItem(Localization.GetString("RContextMenuMoveTo")) { Name = "RContextMenuMoveTo" };
            foreach (var category in _categories.Where(c => !c.IsOnlineBook && c.CategoryType != DataStore.Operations.CategoryType.pincategory && c.CategoryId != fromCategoryId))
            {
                var id = category.CategoryId;
                AddItem(move.DropDownItems, category.CategoryTitle, () => MoveContacts?.Invoke(this, new EventMoveContactsArgs(contactsId, id)), false);
            }
            if (move.DropDownItems.Count > 0)
            {
                menu.Items.Add(move);
            }
            AddItem(menu.Items, "RContextMenuRemove", () => RemoveContacts?.Invoke(this, new EventContactsArgs(contactsId)));
        }

        private void AddSortItem(ContextMenuStrip menu)
        {
            var next = _sortingType == SortingType.Unsorted ? SortingType.ByPresence : SortingType.Unsorted;
            AddItem(menu.Items, next == SortingType.ByPresence ? "RSortButtonTooltip" : "RUnsortButtonTooltip",
                () => OnSort?.Invoke(this, new EventSortArgs(next)));
        }

        /// <summary>
        /// A submenu with one item for each buddy; the item raises the event that handlerOf picks for the buddy.
        /// </summary>
        private void AddBuddies<THandler>(ContextMenuStrip menu, string key, IEnumerable<Buddy> buddies, Func<Buddy, THandler> handlerOf, Action<THandler, Buddy> raise)
            where THandler : class
        {
            var parent = new ToolStripMenuItem(Localization.GetString(key)) { Name = key };
            foreach (var buddy in buddies)
            {
                var b = buddy;
                AddItem(parent.DropDownItems, b.buddy1 + " (" + b.Buddy_Types.Buddy_Type_Title + ")", () =>
                {
                    var handler = handlerOf(b);
                    if (handler != null)
                    {
                        raise(handler, b);
                    }
                }, false);
            }
            if (parent.DropDownItems.Count > 0)
            {
                menu.Items.Add(parent);
            }
        }

        private EventRequestOfCommunicationHandler GetCallHandler(Buddy buddy)
        {
            switch ((BuddyType)(int)buddy.Buddy_Types.Id)
            {
                case BuddyType.SIP:
                    return MakeSIPCall;
                case BuddyType.SKYPE:
                    return MakeSkypeCall;
                default:
                    return MakePhoneCall;
            }
        }

        private static ToolStripMenuItem AddItem(ToolStripItemCollection items, string key, Action action, bool localize = true)
        {
            var item = new ToolStripMenuItem(localize ? Localization.GetString(key) : key) { Name = key };
            item.Click += (sender, e) => action();
            items.Add(item);
            return item;
        }

        public event EventHandler ContextMenuOpening;

        protected override void OnCellContextMenuStripNeeded(DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            base.OnCellContextMenuStripNeeded(e);
            ContextMenuOpening?.Invoke(this, EventArgs.Empty);
            var item = GetItem(e.RowIndex);
            if (item == null)
            {
                return;
            }
            var selected = GetSelectedItems();
            if (selected.Count > 1)
            {
                e.ContextMenuStrip = GetSelectionMenu(selected);
            }
            else
            {
                e.ContextMenuStrip = item.IsCategory ? GetCategoryMenu(item) : GetContextMenu(item.ContactId);
            }
        }

        #endregion

        #region [ Drag and drop ]

        private Rectangle _dragBox = Rectangle.Empty;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var size = SystemInformation.DragSize;
            _dragBox = e.Button == MouseButtons.Left
                ? new Rectangle(e.X - size.Width / 2, e.Y - size.Height / 2, size.Width, size.Height)
                : Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragBox != Rectangle.Empty && !_dragBox.Contains(e.X, e.Y))
            {
                _dragBox = Rectangle.Empty;
                var contacts = GetSelectedItems();
                if (IsSelectedContacts(contacts) && IsSelectedContactsNotOnline(contacts))
                {
                    DoDragDrop(contacts.Select(c => c.ContactId).ToArray(), DragDropEffects.Move);
                }
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = e.Data.GetDataPresent(typeof(long[])) ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            var contactsId = e.Data.GetData(typeof(long[])) as long[];
            var point = PointToClient(new System.Drawing.Point(e.X, e.Y));
            var target = GetItem(HitTest(point.X, point.Y).RowIndex);
            if (contactsId != null && target != null)
            {
                DropContacts(contactsId, target);
            }
        }

        /// <summary>
        /// Contacts dropped onto a local category move there; one contact dropped onto another is merged into it.
        /// </summary>
        private void DropContacts(long[] contactsId, ViewItem target)
        {
            if (target.IsOnlineBook)
            {
                return;
            }
            if (target.IsCategory)
            {
                var moving = contactsId.Where(id => _contacts.Any(c => c.ContactId == id && c.CategoryId != target.CategoryId)).ToList();
                if (moving.Count > 0)
                {
                    MoveContacts?.Invoke(this, new EventMoveContactsArgs(moving, target.CategoryId));
                }
            }
            else if (contactsId.Length == 1 && contactsId[0] != target.ContactId)
            {
                OnMergeContacts?.Invoke(this, new EventMergeContactArgs(contactsId[0], target.ContactId));
            }
        }

        #endregion
    }
}
