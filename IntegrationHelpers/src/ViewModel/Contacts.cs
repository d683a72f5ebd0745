/*
 * Looks up contacts by e-mail in the contact store and turns them into ContactInfo objects that
 * hold only the numbers usable for the requested action. GetContactsByPatern dispatches to
 * GetContactsByEMail. That method maps each contact and keeps only those with at least one phone.
 * It can then pass the list through SuppressMultiplePhones to drop numbers already listed for an
 * earlier contact.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataStore;
using DataStore.Operations;
using Locale;

namespace IntegrationHelpers.ViewModel
{
  public class Contacts
  {
    private ContactListMethods _storage;

    /// <summary>
    /// Hooks up the assembly resolver before the store singleton is first touched, so the store's
    /// dependencies load from the app folder.
    /// </summary>
    public Contacts()
    {
      AppDomain.CurrentDomain.AssemblyResolve += Utils.CurrentDomainAssemblyResolve;
      _storage = ContactListMethods.Instance;
    }

    /// <summary>
    /// Only the e-mail field is supported; any other SearchField throws NotImplementedException.
    /// </summary>
    public List<ContactInfo> GetContactsByPatern(string searchString, SearchField searchField, bool suppressMultiplePhonesKey, DoKomnicator doGWTalk, out bool isContactNotFound)
    {
      switch (searchField)
      {
        case SearchField.EMail:
          return GetContactsByEMail(searchString, suppressMultiplePhonesKey, doGWTalk, out isContactNotFound);
        default:
          throw new NotImplementedException();
      }
    }

    /// <summary>
    /// isContactNotFound is true only when the store finds no contact. Contacts that are found but
    /// lack a matching phone are dropped while the flag stays false, so the caller can tell the two
    /// cases apart. IncludePhoneType runs inside the projection, so an unsupported action throws
    /// only when at least one contact matched.
    /// </summary>
    private List<ContactInfo> GetContactsByEMail(string eMail, bool suppressMultiplePhonesKey, DoKomnicator doGWTalk, out bool isContactNotFound)
    {
      var matchedContacts = _storage.GetContactsWithEmail(eMail);
      isContactNotFound = false;

      if (matchedContacts.Count == 0)
      {
        isContactNotFound = true;
        return new List<ContactInfo>();
      }

      var contactListData = matchedContacts.Select(contact => new ContactInfo
      {
        FullName = contact.Display_Name,
        ContactId = contact.Id,
        CategoryName = contact.Category.Category_Title,
        GroupTitle = string.Format("{0} / {1}", contact.Category.Category_Title, contact.Display_Name),
        Phones = GetContactPhones(contact, IncludePhoneType(doGWTalk))
      }).Where(contact => contact.Phones.Count > 0).ToList();

      if (suppressMultiplePhonesKey)
      {
        return SuppressMultiplePhones(contactListData);
      }

      return contactListData;
    }

    private List<Phone> GetContactPhones(Contact contact, Func<long, bool> PhoneType)
    {
      return contact.Buddies.Where(buddy => PhoneType(buddy.Buddy_Types.Id))
        .Select(buddy => new Phone { PhoneNumber = buddy.buddy1, PhoneName = GetBuddyTypeDisplayName(buddy.Buddy_Types.Id) })
        .ToList();
    }

    /// <summary>
    /// Keeps only the first occurrence of each number across all contacts, in list order, then
    /// removes contacts left with no phones. Example: "+41 (44) 12" on one contact and "41-44-12"
    /// on a later one both normalize to "414412", so the later one is dropped.
    /// </summary>
    private List<ContactInfo> SuppressMultiplePhones(List<ContactInfo> contactsInfo)
    {
      var existPhones = new List<Phone>();
      var phones = new List<Phone>();
      foreach (var contact in contactsInfo)
      {
        phones = new List<Phone>();
        foreach (var phone in contact.Phones)
        {
          if (!IsPhoneNumberAlreadyExist(existPhones, phone.PhoneNumber))
          {
            phones.Add(phone);
            existPhones.Add(phone);
          }
        }

        contact.Phones = phones;
      }

      return RemoveContactsWithEmptyPhoneList(contactsInfo);
    }

    private bool IsPhoneNumberAlreadyExist(List<Phone> existPhones, string phoneNumber)
    {
      var exist = false;
      // Normalization strips spaces, dashes, brackets and '+' from the part before '@', then
      // compares ignoring case.
      var trimAddress = ContactUtility.GetAdressWithoutIllegalSymbols(ContactUtility.IllegalSymbols + "+", phoneNumber);
      foreach (var phone in existPhones)
      {
        var incomingTrimAddress = ContactUtility.GetAdressWithoutIllegalSymbols(ContactUtility.IllegalSymbols + "+", phone.PhoneNumber);
        if (trimAddress.Equals(incomingTrimAddress, StringComparison.CurrentCultureIgnoreCase))
        {
          exist = true;
          break;
        }
      }

      return exist;
    }

    private bool IsCallAction(long buddyTypeId)
    {
      return ContactListMethods.IsCallAction(buddyTypeId);
    }

    private bool IsSmsAction(long buddyTypeId)
    {
      return ContactListMethods.IsSMSAction(buddyTypeId);
    }
    /// <summary>
    /// Picks the store's call or SMS buddy-type test for the requested action; any other value
    /// throws NotSupportedException.
    /// </summary>
    private Func<long, bool> IncludePhoneType(DoKomnicator doGWTalk)
    {
      switch (doGWTalk)
      {
        case DoKomnicator.Call:
          return IsCallAction;
        case DoKomnicator.Sms:
          return IsSmsAction;
        default:
          throw new NotSupportedException();
      }
    }

    private List<ContactInfo> RemoveContactsWithEmptyPhoneList(List<ContactInfo> contactsInfo)
    {
      return contactsInfo.Where(contact => contact.Phones.Count > 0).ToList();
    }

    /// <summary>
    /// Casts the store's type id to BuddyType. Types not listed here, such as Fax or Email, get an
    /// empty label.
    /// </summary>
    private string GetBuddyTypeDisplayName(long typeId)
    {
      var type = (BuddyType)typeId;
      string tyeDisplayName = string.Empty;
      switch (type)
      {
        case BuddyType.SIP:
          tyeDisplayName = "SIP";
          break;
        case BuddyType.SKYPE:
          tyeDisplayName = "Skype";
          break;
        case BuddyType.OfficePhone:
          tyeDisplayName = Localization.GetString("GWImportFormOfficephone");
          break;
        case BuddyType.MobilePhone:
          tyeDisplayName = Localization.GetString("GWImportFormMobilephone");
          break;
        case BuddyType.HomePhone:
          tyeDisplayName = Localization.GetString("GWImportFormHomephone");
          break;
        case BuddyType.OtherPhone:
          tyeDisplayName = Localization.GetString("OtherPhone");
          break;
      }

      return tyeDisplayName;
    }
  }
}
