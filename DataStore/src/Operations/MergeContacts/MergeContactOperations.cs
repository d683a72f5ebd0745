/*
 * Merges one contact into another inside a single Entity Framework context. Field values are
 * combined on the destination, the source's history rows are repointed to the destination, and
 * source buddies with no match in the destination are moved over. The public MergeContacts runs
 * the private helpers and saves once. Only after a successful save does it ask the shared contact
 * storage to drop the source, raise the merge and history events, and reload the destination. Any
 * failure during the merge or save is logged and reported as a null result.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using NLog;
using DataStore.Presences;

namespace DataStore.Operations.MergeContacts
{
    public sealed class MergeContactOperations
    {
        /// <summary>
        /// Single shared instance; the private constructor keeps other code from creating more.
        /// </summary>
        public static MergeContactOperations Instance => _instance;
        private readonly ContactListMethods _storage = ContactListMethods.Instance;

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private static readonly MergeContactOperations _instance = new MergeContactOperations();

        private MergeContactOperations()
        {

        }

        /// <summary>
        /// Returns null when merging or saving throws. In that case no storage events are raised
        /// and the source is not removed, because those steps run only after SaveChanges succeeds.
        /// </summary>
        public MergeContactResult MergeContacts(Contact source, Contact dest, Dictionary<string, string> resolvedProperty)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                List<History> updatedHistory;
                List<PresenceState> movedBuddies;

                try
                {
                    movedBuddies = MergeContacts(dataStore, source, dest, resolvedProperty, out updatedHistory);
                    dataStore.SaveChanges();
                }
                catch (Exception ex)
                {
                    _logger.Log(LogLevel.Error, ex);
                    return null;
                }

                // These steps sit outside the try, so an exception here reaches the caller instead
                // of producing a null result.
                _storage.RemoveContacts(new List<long> { source.Id });
                _storage.RaiseEventContactAfterMerge(dest, movedBuddies);
                _storage.HistoryMap.RaiseHistoryUpdateEvent(updatedHistory);

                // Read back through the same context after saving, so the result carries the
                // merged values.
                var contact = _storage.GetContactById(dataStore, dest.Id);
                // Each moved buddy is reduced to a pair of its Type and Buddy values for the
                // caller.
                var buddies = movedBuddies.Select(buddy => new KeyValuePair<long, string>(buddy.Type, buddy.Buddy)).ToList();
                var result = new MergeContactResult(contact, buddies);

                return result;
            }
        }


        /// <summary>
        /// Reloads both contacts through the given context so every change made by the helpers is
        /// tracked and written by the caller's single SaveChanges.
        /// </summary>
        private List<PresenceState> MergeContacts(ObvoRiaEntities dataStore, Contact source, Contact dest, Dictionary<string, string> resolvedProperty, out List<History> updatedHistoty)
        {
            var sourceContact = _storage.GetContactById(dataStore, source.Id, true, true);
            var destContact = _storage.GetContactById(dataStore, dest.Id, true, true);

            MergeContactInfo(sourceContact, destContact, resolvedProperty);
            updatedHistoty = MergeContactHistory(dataStore, sourceContact, destContact);
            var movedBuddies = MergeContactBuddies(sourceContact, destContact);

            return movedBuddies;
        }

        /// <summary>
        /// For each merge-check field, a resolved value from the caller overrides the destination.
        /// Otherwise an empty destination field is filled from a non-empty source field, and a
        /// filled one is left alone. For example, with no resolved values, a field empty on the
        /// destination and set on the source is copied; if both are set, the destination keeps its
        /// own.
        /// </summary>
        private void MergeContactInfo(Contact source, Contact dest, Dictionary<string, string> resolvedProperties)
        {
            var isResolved = false;

            if (resolvedProperties != null)
            {
                if (resolvedProperties.Count > 0)
                    isResolved = true;
            }

            try
            {
                foreach (var fieldName in (ElleLia.Common.MergeInformationFields.MergeCheckFields))
                {
                    if (isResolved && resolvedProperties.ContainsKey(fieldName))
                    {
                        dest.SetPropertyString(fieldName, resolvedProperties[fieldName]);
                    }
                    else if (string.IsNullOrEmpty(dest.GetPropertyValue(fieldName)) && !string.IsNullOrEmpty(source.GetPropertyValue(fieldName)))
                    {
                        dest.SetPropertyString(fieldName, source.GetPropertyValue(fieldName));
                    }
                }

                // Birthday follows the same rule, but the resolved string is parsed with
                // Convert.ToDateTime, which throws on text it cannot parse; the catch below logs
                // and rethrows it.
                if (resolvedProperties != null && resolvedProperties.ContainsKey(ElleLia.Common.MergeInformationFields.RBirthDay))
                {
                    dest.Birthday = Convert.ToDateTime(resolvedProperties[ElleLia.Common.MergeInformationFields.RBirthDay]);
                }
                else if (dest.Birthday == null)
                {
                    if (source.Birthday != null)
                    {
                        dest.Birthday = source.Birthday;
                    }
                }

                // The avatar is taken from the source only when the resolved value is exactly
                // "Source"; any other value, or no entry, keeps the destination avatar.
                if (resolvedProperties != null)
                {
                    if (resolvedProperties.ContainsKey(ElleLia.Common.MergeInformationFields.RAvatar))
                    {
                        if (resolvedProperties[ElleLia.Common.MergeInformationFields.RAvatar].Equals("Source"))
                        {
                            dest.Avatar = source.Avatar;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Buddies the comparer finds in both contacts stay on the source; only unmatched ones are
        /// reassigned. For example, source buddies A and B against destination buddy B move only A.
        /// </summary>
        private List<PresenceState> MergeContactBuddies(Contact source, Contact dest)
        {
            // Copy all buddies that is present in "source" contact but wasn't in "dest"
            var list = source.Buddies.Except(dest.Buddies, new BuddyComparer()).ToList();
            // The PresenceState conversions are taken before the loop changes each buddy's
            // contact.
            var movedBuddies = list.Select(item => (PresenceState)item).ToList();
            foreach (var buddy in list)
            {
                buddy.Contact = dest;
                // Moved buddies lose both default flags, so the merge adds no new defaults to the
                // destination.
                buddy.Is_Default_IM = false;
                buddy.Is_Default_Phone = false;
            }
            return movedBuddies;
        }

        private List<History> MergeContactHistory(ObvoRiaEntities dataStore, Contact source, Contact dest)
        {
            // Copy all history from "source" contact to "dest"
            var history = dataStore.Histories.Include("Contact").Include("Buddy_Types").Where(p => p.Contact.Id == source.Id);

            foreach (var item in history)
            {
                // Only the contact link changes here; the rows are written by the caller's
                // SaveChanges.
                item.Contact = dest;
            }

            return history.ToList();
        }
    }
}
