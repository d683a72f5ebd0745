using System.Collections.Generic;

namespace GUI.WPF.ContactDetails.Model
{
    /// <summary>
    /// Internal buddy comparer compares a whole object. The default equality comparer compares by reference.
    /// Here we need to compare by value
    /// </summary>
    internal class InternalBuddyComparer : IEqualityComparer<InternalBuddy>
    {
        public bool Equals(InternalBuddy x, InternalBuddy y)
        {
            if (ReferenceEquals(x, y)) return true;

            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;

            return x.BuddyName == y.BuddyName && x.BuddyType == y.BuddyType;
        }

        public int GetHashCode(InternalBuddy buddy)
        {
            if (ReferenceEquals(buddy, null)) return 0;

            //Get hash code for the buddyname field if it is not null.
            var hashBuddyName = buddy.BuddyName == null ? 0 : buddy.BuddyName.GetHashCode();

            var hashBuddyType = buddy.BuddyType.GetHashCode();

            return hashBuddyName ^ hashBuddyType;
        }
    }
}
