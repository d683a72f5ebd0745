using DataStore;
using DataStore.Operations;
using ElleLia.Enums;

namespace ContactListControls
{
    /// <summary>
    /// Asks to update an online address book from its server.
    /// </summary>
    /// <param name="onlineAddressBookId">The id of the book on its server.</param>
    /// <param name="categoryTypeTitle">The type of the book's category (gwonlineab, exchangeonlineab).</param>
    public delegate void UpdateOnlineBook(string onlineAddressBookId, string categoryTypeTitle);

    /// <summary>
    /// One row of the contact grid: a category, or a contact inside its category.
    /// </summary>
    public class ViewItem
    {
        /// <summary>
        /// Row of a category.
        /// </summary>
        public ViewItem(Category category)
        {
            ContactId = -1;
            CategoryId = category.Id;
            CategoryTitle = category.Category_Title;
            CategoryType = category.Categories_Type != null ? (CategoryType)category.Categories_Type.id : CategoryType.local;
            OnlineAddressBookId = category.onlineAddressBookId;
        }

        /// <summary>
        /// Row of a contact of the category.
        /// </summary>
        public ViewItem(ViewItem category, Contact contact)
        {
            ContactId = contact.Id;
            CategoryId = category.CategoryId;
            CategoryTitle = category.CategoryTitle;
            CategoryType = category.CategoryType;
            DisplayName = contact.Display_Name ?? string.Empty;
            ContactMarker = contact.ContactMarker;
            SaveHistory = contact.Save_History != false;
            Presence = BuddyStatus.Offline;
        }

        public bool IsCategory
        {
            get { return ContactId < 0; }
        }

        public long ContactId { get; private set; }

        public long CategoryId { get; private set; }

        public string CategoryTitle { get; private set; }

        public CategoryType CategoryType { get; private set; }

        public string OnlineAddressBookId { get; private set; }

        public string DisplayName { get; private set; }

        /// <summary>
        /// 0 none, 1 pinned, 2 flagged.
        /// </summary>
        public int ContactMarker { get; private set; }

        public bool SaveHistory { get; private set; }

        /// <summary>
        /// The best presence among the contact's buddies.
        /// </summary>
        public BuddyStatus Presence { get; set; }

        public bool IsOnline
        {
            get { return Presence != BuddyStatus.Offline; }
        }

        /// <summary>
        /// True for a category of an online address book and for its contacts.
        /// </summary>
        public bool IsOnlineBook
        {
            get { return CategoryType == CategoryType.gwonlineab || CategoryType == CategoryType.exchangeonlineab; }
        }

        /// <summary>
        /// The text the grid shows.
        /// </summary>
        public string Text { get; set; }
    }
}
