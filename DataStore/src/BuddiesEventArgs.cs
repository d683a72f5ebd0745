/*
 * Event data listing buddy identifiers of one buddy type, with a flag telling handlers whether
 * they must be removed from the roster, plus error details.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataStore
{
    public class BuddiesEventArgs : BaseEntityEventArgs
    {
        public IEnumerable<string> DataList { get; private set; }
        public ElleLia.Enums.BuddyType BuddyType { get; private set; }
        public bool NeedToRemoveFromRoaster { get; private set; }

        public BuddiesEventArgs(IEnumerable<DataStore.Presences.PresenceState> dataList, ElleLia.Enums.BuddyType buddyType, bool needToRemove, bool hasError, string errorMessage)
            : base(hasError, errorMessage)
        {
            // Keeps only each presence state's Buddy string, copied into a list; a null dataList
            // throws here.
            DataList = dataList.Select(item => item.Buddy).ToList();
            BuddyType = buddyType;
            NeedToRemoveFromRoaster = needToRemove;
        }
    }
}
