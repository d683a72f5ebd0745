using System;
using System.Collections.Generic;
using ContactListControls.DataBinding;

namespace ContactListControls.Actions
{
    public delegate void EventCategoryHandler(object sender, EventCategoryArgs e);

    public delegate void EventCategoriesHandler(object sender, EventCategoriesArgs e);

    public delegate void EventAddContactHandler(object sender, EventAddContactArgs e);

    public delegate void EventSortHandler(object sender, EventSortArgs e);

    /// <summary>
    /// Names the category an action of the contact list is asked for.
    /// </summary>
    public class EventCategoryArgs : EventArgs
    {
        public EventCategoryArgs(long categoryId)
        {
            CategoryId = categoryId;
        }

        public long CategoryId { get; private set; }
    }

    /// <summary>
    /// Names the categories an action of the contact list is asked for.
    /// </summary>
    public class EventCategoriesArgs : EventArgs
    {
        public EventCategoriesArgs(IEnumerable<long> categoriesId)
        {
            CategoriesId = categoriesId;
        }

        public IEnumerable<long> CategoriesId { get; private set; }
    }

    /// <summary>
    /// The category a new contact is to be added to.
    /// </summary>
    public class EventAddContactArgs : EventCategoryArgs
    {
        public EventAddContactArgs(long categoryId)
            : base(categoryId)
        {
        }
    }

    /// <summary>
    /// The sorting the user asked for.
    /// </summary>
    public class EventSortArgs : EventArgs
    {
        public EventSortArgs(SortingType sortingType)
        {
            SortingType = sortingType;
        }

        public SortingType SortingType { get; private set; }
    }
}
