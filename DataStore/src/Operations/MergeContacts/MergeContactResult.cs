/*
 * Holds the outcome of a successful merge: the reloaded destination contact and the moved buddies
 * as type and buddy pairs.
 */
using System.Collections.Generic;

namespace DataStore.Operations.MergeContacts
{
    public class MergeContactResult
    {
        public Contact Contact { get; private set; }

        public List<KeyValuePair<long, string>> BuddiesMoved { get; private set; }

        public MergeContactResult(Contact contact, List<KeyValuePair<long, string>> buddies)
        {
            Contact = contact;
            BuddiesMoved = buddies;
        }
    }
}
