/*
 * Equality comparer that treats two BuddyInfoWithType values as equal when both ID and Type match,
 * so hash-based collections can deduplicate them.
 */
using System;
using System.Collections.Generic;

namespace DataStore.HistoryProcessing.ContactResolving
{
    public class BuddyInfoWithTypeComparer : IEqualityComparer<BuddyInfoWithType>
    {
        public bool Equals(BuddyInfoWithType A, BuddyInfoWithType B)
        {
            bool bTypesEqual = false;
            // A null on either side yields false, even when both are null.
            if (A != null && B != null)
            {
                bTypesEqual = A.ID.Equals(B.ID) && A.Type == B.Type;
            }
            return bTypesEqual;
        }

        public int GetHashCode(BuddyInfoWithType obj)
        {
            //Check whether the object is null 
            if (object.ReferenceEquals(obj, null)) return 0;

            int id = obj.ID.GetHashCode();
            int type = obj.Type.GetHashCode();

            // XOR of the two hashes gives equal items equal hashes.
            return id ^ type;
        }
    }
}
