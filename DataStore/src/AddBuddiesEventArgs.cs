/*
 * Event data pairing BuddyInfo entries with one buddy type, plus the error flag and message kept
 * by the base class.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataStore
{
    public class AddBuddiesEventArgs : BaseEntityEventArgs
    {
        public IEnumerable<BuddyInfo> DataList { get; private set; }
        public ElleLia.Enums.BuddyType BuddyType { get; private set; }

        public AddBuddiesEventArgs(IEnumerable<BuddyInfo> buddies, ElleLia.Enums.BuddyType type, bool hasError, string errorMessage)
            : base(hasError, errorMessage)
        {
            // Snapshots the input into a list, so a lazy sequence is run once here.
            DataList = buddies.ToList();
            BuddyType = type;
        }
    }
}
