/*
 * Event data carrying a sequence of Contact entities together with error details.
 */
using System.Collections.Generic;

namespace DataStore
{
    public class ContactsEventArgs : BaseEntityEventArgs
    {
        public IEnumerable<Contact> DataList { get; private set; }

        public ContactsEventArgs(IEnumerable<Contact> dataList, bool hasError, string errorMessage)
            : base(hasError, errorMessage)
        {
            // Stored as passed, not copied, so a deferred query runs again on each enumeration.
            DataList = dataList;
        }
    }
}
