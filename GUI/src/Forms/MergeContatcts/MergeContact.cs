/*
 * Merges one stored contact into another after two gates. First it checks that the destination can
 * hold the source's extra buddies within per-type limits. Then it collects fields where both
 * contacts hold different non-empty values and, if there are any, shows a selection dialog so the
 * user picks values. Only when both gates pass are the two contacts and the chosen values handed
 * to the storage layer's merge. A missing contact, a reached limit or a dialog result other than
 * Yes or No ends the call with null, and no merge call is made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataStore;
using DataStore.Operations;
using DataStore.Operations.MergeContacts;
using GUI.WPF.ContactDetails.Model;
using GUI.WPF.MergeContactSelection;
using Locale;
using ElleLia.Common;

namespace GUI.Forms.MergeContatcts
{
    public class MergeContact
    {
        private readonly long _sourceContactId;
        private readonly long _destinationContactId;
        private readonly ContactListMethods _storage;

        /// <summary>
        /// Only the ids are kept; both contacts are looked up again each time MergeInfoProperties
        /// runs.
        /// </summary>
        public MergeContact(long sourceContactId, long destinationContactId)
        {
            _storage = ContactListMethods.Instance;
            _sourceContactId = sourceContactId;
            _destinationContactId = destinationContactId;
        }
        /// <summary>
        /// The buddy check runs before the dialog, so a merge that would be refused for buddy
        /// limits never asks the user to pick values.
        /// </summary>
        public MergeContactResult MergeInfoProperties()
        {
            var sourceContact = _storage.GetContactById(_sourceContactId, true);
            var destinationContact = _storage.GetContactById(_destinationContactId, true);

            if (sourceContact == null || destinationContact == null)
                return null;

            Dictionary<string, string> resolvedProperties = null;

            if (!CheckBuddiesLimit(sourceContact, destinationContact))
                return null;

            // When no field conflicts, resolvedProperties stays null and is passed to
            // MergeContacts as null.
            if (!ResolveProperty(sourceContact, destinationContact, out resolvedProperties))
                return null;

            return _storage.MergeContacts.MergeContacts(sourceContact, destinationContact, resolvedProperties);
        }

        private bool ResolveProperty(Contact source, Contact dest, out Dictionary<string, string> resolvedProperties)
        {
            resolvedProperties = null;
            var unresolvedProperties = CheckPropertyFields(source, dest);
            MergeContactDisplayOptions viewModel;
            if (unresolvedProperties.Any())
            {
                viewModel = new MergeContactDisplayOptions
                {
                    Properties = unresolvedProperties,
                    DestinationContactDispName = dest.Display_Name,
                    DestAvatar = dest.Avatar,
                    SourceContactDispName = source.Display_Name,
                    SourceAvatar = source.Avatar,
                };
                var propertyResolver = new MergeContactSelectionForm(viewModel);
                propertyResolver.ShowDialog();

                var result = propertyResolver.WinDialogResult;

                // Yes and No are both accepted and handled the same way; any other result cancels
                // the merge.
                if (result == WinDialogResults.Yes || result == WinDialogResults.No)
                {
                    resolvedProperties = propertyResolver.ChangedPropertiesValue;
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks whether it's possible to merge source contact buddies to destination contact.
        /// Buddies limit for each buddy types should not be exceeded
        /// </summary>
        /// <returns>True if all source buddies will fit in destination contact. Otherwise returns False</returns>
        private bool CheckBuddiesLimit (Contact source, Contact dest)
        {
            var result = false;

            // The restricter is local, so reservations made here last only for this check.
            var limit = new BuddyRestricter();

            // First of all, bhe need to determine what number of buddies are already saved in destination contact
            // in order not to exceed the limit of buddies
            foreach (var buddy in dest.Buddies)
            {
                var type = (ElleLia.Enums.BuddyType)buddy.Buddy_Types.Id;
                limit.ReserveBuddyLimit(type, buddy.buddy1);
            }

            // Check whether source contact buddies could be saved in destination contact
            var sourceNoRepetitions = source.Buddies.Except(dest.Buddies).ToList();
            // Source buddies that Except finds in the destination are skipped, and each passing
            // buddy is reserved at once, so later buddies of the same type see less room.
            foreach (var buddy in sourceNoRepetitions)
            {
                var type = (ElleLia.Enums.BuddyType)buddy.Buddy_Types.Id;
                // If true, reserve the place for buddy
                if (limit.CanAddNewBuddy(type, buddy.buddy1))
                    limit.ReserveBuddyLimit(type, buddy.buddy1);
                else
                {
                    // The first buddy that doesn't fit stops the loop and names its type in a
                    // warning; no other buddy is checked.
                    string message = string.Format(Localization.GetString("ReachedLimitForBuddyType"), type.ToString());
                    System.Windows.MessageBox.Show(message, string.Empty, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                    return result;
                }
            }
            result = true;
            return result;
        }

        private IEnumerable<MergeContactDifferentProperty> CheckPropertyFields(Contact sourceContact, Contact destinationContact)
        {
            var properties = new HashSet<MergeContactDifferentProperty>();

            // A field conflicts only when both sides are non-empty and differ, so an empty value
            // on either side never prompts the user.
            foreach (var fieldName in MergeInformationFields.MergeCheckFields)
            {
                var sourceField = sourceContact.GetPropertyValue(fieldName);
                var destField = destinationContact.GetPropertyValue(fieldName);

                if (IsPropertyValueNeedResolve(sourceField, destField))
                {
                    var property = new MergeContactDifferentProperty(fieldName, sourceField, destField);
                    properties.Add(property);
                }
            }

            // Properties of non string object type
            if (CheckBirthdayField(sourceContact.Birthday, destinationContact.Birthday))
            {
                // Dates are compared as full DateTime values but shown to the user as
                // current-culture short date strings.
                var birthdayProperty = new MergeContactDifferentProperty(MergeInformationFields.RBirthDay,
                    sourceContact.Birthday.Value.ToShortDateString(), destinationContact.Birthday.Value.ToShortDateString());
                properties.Add(birthdayProperty);
            }
            return properties;
        }

        /// <summary>
        /// Both dates must be set and unequal; a missing date on either side is not a conflict.
        /// </summary>
        private bool CheckBirthdayField(DateTime? sourceBirthday, DateTime? destBirthday)
        {
            var result = false;

            if (sourceBirthday.HasValue && destBirthday.HasValue && sourceBirthday.Value != destBirthday.Value)
                result = true;

            return result;
        }

        /// <summary>
        /// "Smith" vs "SMITH" match under current-culture ignore-case, giving false; "Smith" vs ""
        /// gives false; "Smith" vs "Smyth" gives true.
        /// </summary>
        private bool IsPropertyValueNeedResolve(string source, string destination)
        {
            var result = false;

            if (!string.IsNullOrEmpty(source)
                && !string.IsNullOrEmpty(destination)
                && !source.Equals(destination, System.StringComparison.CurrentCultureIgnoreCase))
            {
                result = true;
            }

            return result;
        }
    }
}
