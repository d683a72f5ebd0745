/*
 * Treats two contacts as equal when both are non-null and share an Id, which lets Distinct drop
 * repeats by Id.
 */
using System.Collections.Generic;

namespace DataStore.Operations.NameResolving
{
    public class ContactComparer : IEqualityComparer<Contact>
    {
        public bool Equals(Contact A, Contact B)
        {
            var ok = false;
            if ((A != null) && (B != null))
            {
                ok = (A.Id == B.Id);
            }
            return ok;
        }

        /// <summary>
        /// Hashes by Id alone, matching Equals.
        /// </summary>
        public int GetHashCode(Contact obj)
        {
            // Get the quickery one
            return obj.Id.GetHashCode();
        }
    }
}
