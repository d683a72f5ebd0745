/*
 * Finds which contact a chat partner belongs to and returns its id and display name in a
 * ContactResolve, or null when none is chosen. An explicit contact id is looked up directly.
 * Otherwise the address, stripped of any XMPP resource suffix, is matched against stored buddies
 * of the given type. The candidates then pass through a chain of private steps: a single match
 * wins, then the first buddy in a local or pin category, then a lone buddy in the gwonlineab
 * category. Each step returns a pair whose key of -1 means no match.
 */
using System.Collections.Generic;
using ElleLia.Providers;

namespace DataStore.Operations.NameResolving
{
    public sealed class BuddyResolver
    {
        public static BuddyResolver Instance => _instance;
        private readonly ContactListMethods _storage = ContactListMethods.Instance;
        private static readonly BuddyResolver _instance = new BuddyResolver();

        private BuddyResolver()
        {

        }

        public ContactResolve ResolveContactForChat(string remoteAddress, string buddyType, long contactId = -1)
        {
            ContactResolve result = null;

            // Any id of 0 or more skips the address lookup; a missing contact gives null rather
            // than falling back to the address.
            if (contactId > -1)
            {
                var contact = _storage.GetContactById(contactId);
                if (contact != null)
                    result = new ContactResolve(contact.Display_Name, remoteAddress, contact.Id);

                return result;
            }
            else
            {
                if (buddyType == "XMPP")
                {
                    // Drops the text from the last slash on, so a@b/c becomes a@b; an address
                    // without a slash is unchanged.
                    var index = remoteAddress.LastIndexOf("/", System.StringComparison.Ordinal);
                    if (index > -1)
                    {
                        remoteAddress = remoteAddress.Remove(index);
                    }
                }
            }

            var resolotionResult = new KeyValuePair<long, string>(-1, string.Empty);

            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var type = _storage.GetBuddyTypesByName(dataStore, buddyType);
                var buddies = _storage.GetBuddiesList(dataStore, remoteAddress, type);

                // A null buddy list is treated the same as no match.
                if (buddies != null)
                {
                    resolotionResult = ResolveBuddyList(buddies);
                }
                else
                {
                    resolotionResult = CreateNegativeBuddyResolvingResult();
                }
            }

            // Key -1 marks failure, so a ContactResolve is built only for a real contact id.
            if (resolotionResult.Key > -1)
                result = new ContactResolve(resolotionResult.Value, remoteAddress, resolotionResult.Key);

            return result;
        }

        private static KeyValuePair<long, string> ResolveBuddyList(List<Buddy> buddies)
        {
            var badiesResolvingResult = CreateAppropriateResolvingFirstResult(buddies);

            if (badiesResolvingResult != null)
                return badiesResolvingResult.Value;

            return ResolveLocalBuddy(buddies);
        }

        /// <summary>
        /// Returns a final answer for zero or one candidate, and null for several, which sends the
        /// list on to the category checks.
        /// </summary>
        private static KeyValuePair<long, string>? CreateAppropriateResolvingFirstResult(List<Buddy> buddies)
        {
            if (buddies.Count == 0)
                return CreateNegativeBuddyResolvingResult();

            if (buddies.Count == 1)
                return CreateBuddyResolvingResult(buddies[0]);

            return null;
        }

        private static KeyValuePair<long, string> ResolveLocalBuddy(List<Buddy> buddies)
        {
            var localBuddies = SelectLocalBuddies(buddies);
            var badiesResolvingResult = CreateAppropriateResolvingLocalResult(localBuddies);

            if (badiesResolvingResult != null)
                return badiesResolvingResult.Value;

            return ResolveOnlineBuddy(buddies);
        }

        /// <summary>
        /// With one or more local candidates the first in list order wins, so the choice among
        /// several depends on the order GetBuddiesList returned.
        /// </summary>
        private static KeyValuePair<long, string>? CreateAppropriateResolvingLocalResult(List<Buddy> buddies)
        {
            if (buddies.Count == 0)
                return null;

            if (buddies.Count >= 1)
                return CreateBuddyResolvingResult(buddies[0]);

            return CreateNegativeBuddyResolvingResult();
        }

        private static KeyValuePair<long, string> ResolveOnlineBuddy(List<Buddy> buddies)
        {
            var onlineBuddies = SelectOnlineBuddies(buddies);
            return CreateAppropriateResolvingOnlineResult(onlineBuddies);
        }

        /// <summary>
        /// Unlike the local step, several online candidates count as ambiguous and produce the
        /// negative result.
        /// </summary>
        private static KeyValuePair<long, string> CreateAppropriateResolvingOnlineResult(List<Buddy> buddies)
        {
            if (buddies.Count == 1)
                return CreateBuddyResolvingResult(buddies[0]);

            return CreateNegativeBuddyResolvingResult();
        }

        private static KeyValuePair<long, string> CreateNegativeBuddyResolvingResult()
        {
            return new KeyValuePair<long, string>(-1, string.Empty);
        }

        private static KeyValuePair<long, string> CreateBuddyResolvingResult(Buddy buddy)
        {
            return new KeyValuePair<long, string>(buddy.Contact.Id, buddy.Contact.Display_Name);
        }

        private static List<Buddy> SelectLocalBuddies(IEnumerable<Buddy> buddies)
        {
            return SelectBuddiesByCategoryType(buddies, CategoryType.local | CategoryType.pincategory);
        }

        private static List<Buddy> SelectOnlineBuddies(IEnumerable<Buddy> buddies)
        {
            return SelectBuddiesByCategoryType(buddies, CategoryType.gwonlineab);
        }

        /// <summary>
        /// Loads each buddy's category and category type before reading them, one pair of loads per
        /// buddy. A buddy is kept when all bits of its type lie within the mask. With mask local |
        /// pincategory, a local buddy gives local &amp; mask == local and is kept, while a buddy
        /// whose type has any bit outside the mask is dropped. A type id of 0 matches every mask.
        /// </summary>
        private static List<Buddy> SelectBuddiesByCategoryType(IEnumerable<Buddy> buddies, CategoryType categoryType)
        {
            var localBuddies = new List<Buddy>();

            foreach (var buddy in buddies)
            {
                buddy.Contact.CategoryReference.Load();
                buddy.Contact.Category.Categories_TypeReference.Load();

                var buddyCategoryType = (CategoryType)buddy.Contact.Category.Categories_Type.id;

                if (buddyCategoryType == (categoryType & buddyCategoryType))
                    localBuddies.Add(buddy);

            }

            return localBuddies;
        }

    }
}
