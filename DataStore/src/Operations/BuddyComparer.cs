using System.Collections.Generic;
using ElleLia.Enums;

namespace DataStore.Operations
{
    public class BuddyComparer : IEqualityComparer<Buddy>
    {
        readonly ContactListMethods _storage = ContactListMethods.Instance;
        public bool Equals(Buddy x, Buddy y)
        {
            // Check whether the compared objects reference the same data.
            if (ReferenceEquals(x, y))
                return true;

            // Check whether any of the compared objects is null.
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;

            // Check whether the Buddy' properties are equal.
            if (x.buddy1 != y.buddy1)
                return false;
            if (_storage.GetbuddyTypeKinds(x.Buddy_Types) != _storage.GetbuddyTypeKinds(y.Buddy_Types))
                return false;
            return true;
        }

        // If Equals() returns true for a pair of objects 
        // then GetHashCode() must return the same value for these objects.
        public int GetHashCode(Buddy buddy)
        {
            // Check whether the object is null.
            if (ReferenceEquals(buddy, null)) return 0;

            var hashName = buddy.buddy1 == null ? 0 : buddy.buddy1.GetHashCode();
            var hashType = 0;
            if (buddy.Buddy_Types != null)
            {
                var kindOfType = _storage.GetbuddyTypeKinds(buddy.Buddy_Types);
                hashType = kindOfType.GetHashCode();
            }
            return hashName ^ hashType;
        }
    }
}
