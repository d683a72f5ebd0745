/*
 * Maps a remote party, given as a SIP address, phone number, Skype or Twitter id, history entry or
 * contact id, onto stored contacts through one shared instance. SIP resolution tries a direct id
 * lookup first and then goes through GetResolvedContact and ResolvedContactInfoByPhoneNumber to
 * ResolveName. ResolveName queries SIP buddies, falls back to digit matching in ResolveNamePhones,
 * and deduplicates by contact Id. Most public methods open and dispose their own ObvoRiaEntities,
 * while ResolveName and one ResolveNameByPhoneNumber overload use the caller's context, which must
 * stay open while results are read.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;

using System.Linq;


using DataStore;

using System.Collections;

using ElleLia.Common;

namespace DataStore.Operations.NameResolving
{
    public sealed class ContactResolver
    {

        /// <summary>
        /// Created once during type initialization; with the private constructor, this is the only
        /// instance reachable through Instance.
        /// </summary>
        private static readonly ContactResolver _instance = new ContactResolver();

        public static ContactResolver Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Storage helper used for contact-by-id, buddy-type and buddy-to-contact lookups.
        /// </summary>
        readonly ContactListMethods _storage = ContactListMethods.Instance;

        private ContactResolver()
        {
        }

        /// <summary>
        /// Resolves a contact by remote sip address (and account domain)
        /// </summary>
        /// <param name="remouteAddress">given sip address for which to resolve a contact</param>
        /// <param name="accountDomain">sip domain</param>
        /// <param name="contactId">used instead of sip address - if this id is given the contact will be found by id</param>
        /// <param name="contactInfo">contact info created for resolved contact</param>
        /// <returns>Returns true if a contact has been resolved otherwise false.</returns>
        public bool ResolveContactBySip(string remouteAddress, string accountDomain, long contactId, out ResolvedContactInfo contactInfo)
        {
            // USes contactid if is given
            if (contactId > -1)
            {
                // An id of zero or above is tried first; a negative id, or an id with no stored
                // contact, falls through to address-based resolution.
                var model = _storage.GetContactById(contactId, false);
                if (model != null)
                {
                    // Here a contact counts as online when its category type is InternalCategory
                    // or MyContacts, wider than the InternalCategory-only test in
                    // ResolvedContactInfoByPhoneNumber.
                    contactInfo = new ResolvedContactInfo(model.Id, model.Display_Name,
                                                          model.Category.Category_Title, remouteAddress,
                                                          model.Category.Categories_Type.id ==
                                                          (long) ElleLia.Enums.CategoriesTypes.InternalCategory
                                                          || model.Category.Categories_Type.id ==
                                                          (long) ElleLia.Enums.CategoriesTypes.MyContacts);
                    return true;
                }

            }
            // A null from GetResolvedContact becomes the false result, with contactInfo left null.
            contactInfo = GetResolvedContact(remouteAddress, accountDomain);
            if (contactInfo != null)
                return true;
            return false;
        }

        public string ResolveNameByPhoneNumber(string phoneNumber)
        {
            var nameFound = string.Empty;

            // A fresh context per call, disposed once the name has been read out of it.
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                nameFound = ResolveNameByPhoneNumber(dataStore, phoneNumber);
            }

            return nameFound;
        }


 


        public string ResolveNameByPhoneNumber(ObvoRiaEntities dataStore, string phoneNumber)
        {
            var nameFound = string.Empty;
            string buddyId;

            // A name comes back only when exactly one distinct contact matches; no match or
            // several matches both give an empty string, so an ambiguous number stays unnamed.
            var resultList = ResolveName(dataStore, phoneNumber, out buddyId).ToList();
            if (resultList.Count == 1)
            {
                nameFound = resultList[0].Display_Name;
            }
            return nameFound;
        }

        public Dictionary<long, string> ResolveContactListByPhoneNumber(string phoneNumber)
        {
            string buddyId;
            var contactList = new Dictionary<long, string>();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {

                var resolvedContactList = ResolveName(dataStore, phoneNumber, out buddyId);

                foreach (var contact in resolvedContactList)
                {
                    
                    // ResolveName has already removed contacts with a repeated Id, so this Add
                    // does not meet a duplicate key.
                    contactList.Add(contact.Id, contact.Display_Name);
                }
            }
            return contactList;
        }



        public Dictionary<long, String> ResolveSkypeContacts(string buddyId)
        {
            var contactList = new Dictionary<long, String>();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                // Contacts linked to a Skype-type buddy with this id; a null result leaves the
                // dictionary empty.
                var resolvedContactList = _storage.GetContactsForBuddy(dataStore, buddyId, ElleLia.Enums.BuddyType.SKYPE);
                if (resolvedContactList != null)
                {
                    foreach (var contact in resolvedContactList)
                    {
                        contactList.Add(contact.Id, contact.Display_Name);
                    }
                }
            }
            return contactList;
        }

        public Dictionary<long, String> ResolveTwitterContact(string twitterAccount)
        {
            var contactList = new Dictionary<long, String>();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var resolvedContactList = _storage.GetContactsForBuddy(dataStore, twitterAccount, ElleLia.Enums.BuddyType.Twitter);
                if (resolvedContactList != null)
                {
                    foreach (var contact in resolvedContactList)
                    {
                        contactList.Add(contact.Id, contact.Display_Name);
                    }

                    
                }
            }
            return contactList;
        }


        public IEnumerable<ResolvedContactInfo> ResolvedContactInfoByPhoneNumber(string phoneNumber, string accountDomain = "")
        {
            var infoList = new List<ResolvedContactInfo>();
            string remoteAddress;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                // remoteAddress receives the form ResolveName actually queried, so "sip:1234" with
                // domain "dom" is stored as "1234@dom" on a SIP hit, or as "1234" when only the
                // phone fallback matches.
                var buddyContactList = ResolveName(dataStore, phoneNumber, out remoteAddress, accountDomain);

                foreach (var contact in buddyContactList)
                {
                    // Category and its type are loaded explicitly while the context is open,
                    // because both are read next and the context is disposed after the loop.
                    contact.CategoryReference.Load();
                    contact.Category.Categories_TypeReference.Load();

                    var isOnline = (contact.Category.Categories_Type.id == (long)ElleLia.Enums.CategoriesTypes.InternalCategory);
                    infoList.Add(new ResolvedContactInfo(contact.Id, contact.Display_Name, contact.Category.Category_Title, remoteAddress, isOnline));
                }
            }
            return infoList;
        }

        public ResolvedContactInfo GetResolvedContact(string remoteAddress, string accountDomain)
        {
            // Resolution goes through the storage helper's ContactResolver property rather than
            // through this instance directly.
            var resolvedContactList =
                _storage.ContactResolver.ResolvedContactInfoByPhoneNumber(remoteAddress, accountDomain);

            // contains one or more offline contacts
            var offlineContacts = resolvedContactList.Where(c => !c.IsOnline).ToList();
            // Contacts not flagged online are preferred; online ones are used only when no other
            // contact matched, and FirstOrDefault gives null when nothing matched.
            if (offlineContacts.Count == 0)
            {
                offlineContacts = resolvedContactList.Where(c => c.IsOnline).ToList();
            }

            return offlineContacts.FirstOrDefault();
        }

        public string GetRemoteNameFromHistory(long histotyId)
        {
            var name = string.Empty;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                // Include loads the linked contact in the same query, so it can be read below
                // without another round trip.
                var het = (from h in dataStore.Histories.Include("Contact")
                                     where h.Id == histotyId
                                     select h).FirstOrDefault();
                
                if (het != null)
                {
                    // A linked contact supplies its display name; otherwise the raw
                    // Remote_Party_Id is returned, and a missing history row leaves the empty
                    // string.
                    name = het.Contact != null ? het.Contact.Display_Name : het.Remote_Party_Id;
                }
            }
            return name;
        }

        public string GetSipBuddyForContact(long contactId)
        {
            var buddyId = string.Empty;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var buddyType = _storage.GetBuddyType(dataStore, ElleLia.Enums.BuddyType.SIP);
                var buddy = (from p in dataStore.Buddies
                                           where (p.Contact.Id == contactId)
                                           && (p.Buddy_Types.Id == buddyType.Id)
                                           select p).FirstOrDefault();
                if (buddy != null)
                {
                    // The first SIP buddy found for the contact gives its buddy1 value; a contact
                    // without one yields an empty string.
                    buddyId = buddy.buddy1;
                }
            }
            return buddyId;

        }

        public IEnumerable<Contact> ResolveName(ObvoRiaEntities dataStore, string buddyValue, out string buddyId, string accountDomain = "")
        {
            buddyId = string.Empty;
            var buddyResolved = false;
            
            // A value without '@' gets the account domain appended when one is given, so "1234"
            // with domain "dom" is queried as "1234@dom"; a blank domain leaves it unchanged.
            var queryBuddyId = buddyValue;

            // In some cases as S4B a buddy is given without a domain extension but its available
            // But because of stupid reason some account does not have a domain so there we have to ignore
            if (!queryBuddyId.Contains("@") && !string.IsNullOrWhiteSpace(accountDomain))
            {
                // build a sip buddy using the account domain as suffix
                queryBuddyId = queryBuddyId + "@" + accountDomain;
            }
           
            var result = new List<Contact>();
            
            // Truncate the initial sip: from the buddy id
            if (queryBuddyId.StartsWith("sip:") )
                queryBuddyId = queryBuddyId.Remove(0, 4);

            // After any leading "sip:" is removed, only values containing '@' are tried against
            // SIP buddies; otherwise buddyResolved stays false and the phone fallback runs.
            if (queryBuddyId.Contains("@"))
            {

                var resolvedContacts = _storage.GetContactsForBuddy(dataStore, queryBuddyId, ElleLia.Enums.BuddyType.SIP);
                result.AddRange(resolvedContacts);
                // Any SIP match at all skips the phone fallback.
                buddyResolved = (resolvedContacts.Count() > 0);

                
            }

            if (!buddyResolved)
            {
                // Everything from the first '@' on is dropped, so "1234@dom" is matched by "1234";
                // a value without '@' passes through whole.
                var parts = queryBuddyId.Split(new char[] { '@' });
                queryBuddyId = parts[0];
                var resolvedContacts = ResolveNamePhones(dataStore, queryBuddyId);
                result.AddRange(resolvedContacts);
            }

            // Reports the form last queried: the full SIP address on a SIP hit, or the part before
            // '@' after the phone fallback.
            buddyId = queryBuddyId;
         
            // One contact can match through several buddies, so repeats are dropped by Id;
            // Distinct runs over the filled in-memory list, not the database.
            return result.Distinct(new ContactComparer());
        }

        IEnumerable<Contact> ResolveNamePhones(ObvoRiaEntities dataStore, string buddyValue)
        {
            const long sipId = (long)ElleLia.Enums.BuddyType.SIP;
            const long otherPhoneId = (long)ElleLia.Enums.BuddyType.OtherPhone;
            const long officePhoneId = (long)ElleLia.Enums.BuddyType.OfficePhone;
            const long mobilePhoneId = (long)ElleLia.Enums.BuddyType.MobilePhone;
            const long homePhoneId = (long)ElleLia.Enums.BuddyType.HomePhone;
            

 
            // Every buddy of the SIP and four phone types is loaded into memory, because the
            // symbol cleanup below is a C# call that the query cannot run.
            var buddies = (from p in dataStore.Buddies.Include("Buddy_Types")
                                               where ((p.Buddy_Types.Id == otherPhoneId)
                                               || (p.Buddy_Types.Id == officePhoneId)
                                               || (p.Buddy_Types.Id == mobilePhoneId)
                                               || (p.Buddy_Types.Id == homePhoneId)
                                               || (p.Buddy_Types.Id == sipId))
                                               select p).ToList();

            // The search value and every stored buddy value go through the same cleanup with the
            // same symbol set, so both are compared in the same form.
            buddyValue = ContactUtility.GetAdressWithoutIllegalSymbols(" +-()", buddyValue);

            // Clean buddy phones as contact might contain xxx (xxx) xxx etc
            foreach (var buddy in buddies)
            {
                // The cleaned form is written back onto the loaded buddy objects, which the
                // filters below read.
                buddy.buddy1 = ContactUtility.GetAdressWithoutIllegalSymbols(" +-()", buddy.buddy1);
            }

            // Find the buddies matching the clean value
            IEnumerable<Buddy> buddyList;
            // A value longer than CallsHelper.LengthPhoneNumber is cut to its last that many
            // characters and matched as a suffix, so numbers differing only in leading digits
            // still match; shorter or equal values must match exactly.
            if (buddyValue.Length > CallsHelper.LengthPhoneNumber)
            {
                buddyValue = buddyValue.Substring(buddyValue.Length - CallsHelper.LengthPhoneNumber);
                buddyList = buddies.Where(buddy => buddy.buddy1.EndsWith(buddyValue));

            }
            else
            {
                buddyList = buddies.Where(buddy => buddy.buddy1.Equals(buddyValue));

            }


            // As an iterator, this loads contact references only while the caller enumerates, so
            // the context must still be open then; ResolveName enumerates it at once through
            // AddRange.
            foreach (var buddy in buddyList)
            {
                buddy.ContactReference.Load();
                var contact = buddy.Contact;
                yield return contact;
            }

        }

   
    }

}
