using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ContactListControls;
using ContactListControls.Actions;
using ContactListControls.DataBinding;
using DataStore.Operations;
using DataStore.Presences;
using DataStore.SearchFilter;
using ElleLia.Abstract;
using ElleLia.Enums;
using Xunit;

namespace Tests.ContactListControls
{
    /// <summary>
    /// The contact grid on a form, bound to the temp store of the DataStore tests: two categories,
    /// "Friends" with Ann and Zed (Skype buddies), "Work" with Bob.
    /// </summary>
    [Collection("DataStore")]
    public sealed class ContactsGridTests : IDisposable
    {
        private class Grid : ContactsGrid
        {
            public void ClickRow(int row)
            {
                OnCellClick(new DataGridViewCellEventArgs(0, row));
            }

            public void RightClick(int row)
            {
                OnCellMouseDown(new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            }

            public void Drop(long[] contactsId, int row)
            {
                var rect = GetRowDisplayRectangle(row, false);
                var point = PointToScreen(new System.Drawing.Point(rect.X + 5, rect.Y + rect.Height / 2));
                OnDragDrop(new DragEventArgs(new DataObject(contactsId), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
            }

            public ContextMenuStrip MenuOfRow(int row)
            {
                var e = new DataGridViewCellContextMenuStripNeededEventArgs(0, row);
                OnCellContextMenuStripNeeded(e);
                return e.ContextMenuStrip;
            }
        }

        private readonly ContactListMethods _storage = ContactListMethods.Instance;
        private readonly string _tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly Form _form = new Form();
        private readonly Grid _grid = new Grid();
        private readonly long _ann, _zed, _bob, _friends, _work;

        public ContactsGridTests(Tests.DataStore.StoreFixture fixture)
        {
            _ann = Add("Ann", "ann" + _tag, "Friends", "MobilePhone", "+1555010").Id;
            _zed = Add("Zed", "zed" + _tag, "Friends").Id;
            _bob = Add("Bob", "bob" + _tag, "Work").Id;
            _friends = _storage.GetCategoryByName("Friends " + _tag, StringComparison.Ordinal).Id;
            _work = _storage.GetCategoryByName("Work " + _tag, StringComparison.Ordinal).Id;

            _form.Controls.Add(_grid);
            _form.Show();
            _grid.DataBind();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private global::DataStore.Contact Add(string first, string skype, string category, params string[] pairs)
        {
            var info = new Dictionary<string, string> { { "FirstName", first }, { "LastName", _tag } };
            for (var i = 0; i < pairs.Length; i += 2)
            {
                info.Add(pairs[i], pairs[i + 1]);
            }
            return _storage.AddContact(new ContactImportInformation(info, null), skype, BuddyType.SKYPE, category + " " + _tag);
        }

        /// <summary>
        /// The rows of this test's categories: "C:title" for a category, the first name for a contact.
        /// </summary>
        private List<string> Shown()
        {
            return _grid.Rows.Cast<DataGridViewRow>().Select(r => (ViewItem)r.DataBoundItem)
                .Where(i => i.CategoryId == _friends || i.CategoryId == _work)
                .Select(i => i.IsCategory ? "C:" + i.CategoryTitle.Split(' ')[0] : i.DisplayName.Split(' ')[0]).ToList();
        }

        private int RowOf(long categoryId)
        {
            return _grid.Rows.Cast<DataGridViewRow>().First(r => ((ViewItem)r.DataBoundItem).IsCategory && ((ViewItem)r.DataBoundItem).CategoryId == categoryId).Index;
        }

        private static ToolStripMenuItem Item(ToolStripItemCollection items, string name)
        {
            return items.OfType<ToolStripMenuItem>().Single(i => i.Name == name);
        }

        [Fact]
        public void ShowsCategoriesWithTheirContactsAndFollowsTheStore()
        {
            Assert.Equal(new[] { "C:Friends", "Ann", "Zed", "C:Work", "Bob" }, Shown());

            _storage.MoveContacts(new[] { _zed }, _work);

            Assert.Equal(new[] { "C:Friends", "Ann", "C:Work", "Bob", "Zed" }, Shown());
        }

        [Fact]
        public void FilterShowsOnlyMatchingContactsAndTheirCategories()
        {
            _grid.UpdateFilter("Bob " + _tag, SearchAttributeFilter.BasicDisplayName);
            Assert.Equal(new[] { "C:Work", "Bob" }, Shown());

            _grid.UpdateFilter(string.Empty, SearchAttributeFilter.BasicDisplayName);
            Assert.Equal(5, Shown().Count);
        }

        [Fact]
        public void SortingByPresencePutsOnlineContactsFirst()
        {
            _storage.UpdatePresence("zed" + _tag, BuddyType.SKYPE, (long)BuddyStatus.Online, new AccountId(), false);

            _grid.SortingType = SortingType.ByPresence;
            Assert.Equal(new[] { "C:Friends", "Zed", "Ann", "C:Work", "Bob" }, Shown());

            _grid.SortingType = SortingType.Unsorted;
            Assert.Equal(new[] { "C:Friends", "Ann", "Zed", "C:Work", "Bob" }, Shown());
        }

        [Fact]
        public void ClickOnCategoryCollapsesAndExpandsIt()
        {
            var changes = 0;
            _grid.CollapseCategoryChanged += (s, e) => changes++;

            _grid.ClickRow(RowOf(_friends));
            Assert.Equal(new[] { "C:Friends", "C:Work", "Bob" }, Shown());
            Assert.Contains(_friends, _grid.CollapsedCategories);

            _grid.ClickRow(RowOf(_friends));
            Assert.Equal(5, Shown().Count);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void CategoryMenuHidesOfflineContacts()
        {
            _storage.UpdatePresence("ann" + _tag, BuddyType.SKYPE, (long)BuddyStatus.Away, new AccountId(), false);
            var changed = false;
            _grid.ShowOfflineCategoryChanged += (s, e) => changed = true;

            Item(_grid.MenuOfRow(RowOf(_friends)).Items, "RContextMenuShowOffline").PerformClick();

            Assert.Equal(new[] { "C:Friends", "Ann", "C:Work", "Bob" }, Shown());
            Assert.Contains(_friends.ToString(), _grid.DontShowingOfflineContactsCategories);
            Assert.True(changed);
        }

        [Fact]
        public void SelectionQueriesTellContactsCategoriesAndOnlineBooks()
        {
            var items = _grid.Rows.Cast<DataGridViewRow>().Select(r => (ViewItem)r.DataBoundItem).ToList();
            var contacts = items.Where(i => i.ContactId == _ann || i.ContactId == _bob).ToList();
            var categories = items.Where(i => i.IsCategory && (i.CategoryId == _friends || i.CategoryId == _work)).ToList();

            Assert.True(_grid.IsSelectedContacts(contacts));
            Assert.False(_grid.IsSelectedContacts(contacts.Concat(categories)));
            Assert.True(_grid.IsSelectedCategories(categories));
            Assert.True(_grid.IsSelectedContactsNotOnline(contacts));

            var book = "book" + _tag;
            _storage.AddOnlineCategory("Book " + _tag, book, AddressBookOwner.GroupWise);
            _storage.MoveContacts(new[] { _bob }, _storage.GetOnlineCategory(book).Id);
            var online = _grid.Rows.Cast<DataGridViewRow>().Select(r => (ViewItem)r.DataBoundItem).Where(i => i.ContactId == _ann || i.ContactId == _bob).ToList();
            Assert.False(_grid.IsSelectedContactsNotOnline(online));

            _grid.RightClick(RowOf(_work));
            Assert.Equal(_work, _grid.GetIDSelectedGroup());
            Assert.True(_grid.Rows[RowOf(_work)].Selected);
        }

        [Fact]
        public void ContactMenuRaisesTheActionsWithTheBuddies()
        {
            var requests = new List<string>();
            _grid.MakePhoneCall += (s, e) => requests.Add("phone " + e.Address + " " + e.ContactId);
            _grid.MakeSkypeCall += (s, e) => requests.Add("skype " + e.Address);
            _grid.SendSMS += (s, e) => requests.Add("sms " + e.Address);
            _grid.OpenChat += (s, e) => requests.Add("chat " + e.BuddyId + " " + e.IsGroupChatEvent);
            _grid.RemoveContacts += (s, e) => requests.Add("remove " + string.Join(",", e.ContactsId));
            _grid.MoveContacts += (s, e) => requests.Add("move " + string.Join(",", e.ContactsId) + " " + (e.CategoryId == _work));
            EventSortArgs sort = null;
            _grid.OnSort += (s, e) => sort = e;

            var menu = _grid.GetContextMenu(_ann).Items;
            foreach (ToolStripItem item in Item(menu, "Make call").DropDownItems)
            {
                item.PerformClick();
            }
            Item(menu, "Send SMS").DropDownItems[0].PerformClick();
            Item(menu, "RContextMenuOpenChat").DropDownItems[0].PerformClick();
            Item(menu, "RContextMenuMoveTo").DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "Work " + _tag).PerformClick();
            Item(menu, "RContextMenuRemove").PerformClick();
            Item(menu, "RSortButtonTooltip").PerformClick();

            Assert.Equal(new[]
            {
                "phone +1555010 " + _ann, "skype ann" + _tag, "sms +1555010", "chat ann" + _tag + " False",
                "move " + _ann + " True", "remove " + _ann
            }, requests);
            Assert.Equal(SortingType.ByPresence, sort.SortingType);
            Assert.Equal(SortingType.Unsorted, _grid.SortingType);
        }

        [Fact]
        public void DroppingAContactOnAContactMergesAndOnACategoryMoves()
        {
            var requests = new List<string>();
            _grid.OnMergeContacts += (s, e) => requests.Add("merge " + (e.SourceContactId == _zed) + " " + (e.DestinationContactId == _ann));
            _grid.MoveContacts += (s, e) => requests.Add("move " + string.Join(",", e.ContactsId) + " " + (e.CategoryId == _work));
            var annRow = _grid.Rows.Cast<DataGridViewRow>().First(r => ((ViewItem)r.DataBoundItem).ContactId == _ann).Index;

            _grid.Drop(new[] { _zed }, annRow);
            _grid.Drop(new[] { _ann, _bob }, RowOf(_work));

            Assert.Equal(new[] { "merge True True", "move " + _ann + " True" }, requests);
        }
    }
}
