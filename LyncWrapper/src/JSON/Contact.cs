/*
 * Holds one contact's fields as strings with private setters, plus list-valued phone properties
 * that rebuild their lists on every read from the raw semicolon-separated phone strings. The
 * constructor sets presence to Offline and creates an empty email list and a links object whose
 * seven HREF members are all created up front, so these start out non-null.
 */
using System.Collections.Generic;
using System.Linq;

namespace LyncWrapper.JSON
{
  public class Contact
  {
    Enums.Availability _presence;
    public Contact()
    {

      _presence = Enums.Availability.Offline;

      emailAddresses = new List<string>();
      _links = new ContactLinks();
    }

    public string rel { get; private set; }
    public string company { get; private set; }
    public string department { get; private set; }
    public List<string> emailAddresses { get; private set; }
    public string homePhoneNumber { get; private set; }
    /// <summary>
    /// The empty setter discards any assigned value, so this list always comes from
    /// homePhoneNumber.
    /// </summary>
    public List<string> HomePhoneNumber
    {
      get { return GetArrayPhone(homePhoneNumber); }
      private set { }
    }
    public string sourceNetworkIconUrl { get; private set; }
    public string mobilePhoneNumber { get; private set; }
    public List<string> MobilePhoneNumber
    {
      get { return GetArrayPhone(mobilePhoneNumber); }
      private set { }
    }
    public string name { get; private set; }
    public string office { get; private set; }
    /// <summary>
    /// This reads workPhoneNumber, so it returns the same entries as WorkPhoneNumbers.
    /// </summary>
    public List<string> OfficePhoneNumber
    {
      get { return GetArrayPhone(workPhoneNumber); }
      private set { }
    }
    public string otherPhoneNumber { get; private set; }
    public List<string> OtherPhoneNumber
    {
      get { return GetArrayPhone(otherPhoneNumber); }
      private set { }
    }
    public string sourceNetwork { get; private set; }
    public string title { get; private set; }
    public string type { get; private set; }
    public string uri { get; private set; }
    public string workPhoneNumber { get; private set; }

    public List<string> WorkPhoneNumbers
    {
      get { return GetArrayPhone(workPhoneNumber); }
      private set { }
    }
    /// <summary>
    /// A null or empty input gives an empty list. Otherwise only parts starting with "tel:" are
    /// kept, and every "tel:" in them is removed. For example, "tel:+123;sip:x;tel:456" yields
    /// ["+123", "456"].
    /// </summary>
    static List<string> GetArrayPhone(string phoneString)
    {
      var result = new List<string>();
      if (string.IsNullOrEmpty(phoneString))
        return result;

      var phones = phoneString.Split(';');
      var _phones = (from a in phones where a.StartsWith("tel:") select a).ToArray();

      foreach (var p in _phones)
      {
        result.Add(p.Replace("tel:", string.Empty));
      }
      return result;
    }

    public ContactLinks _links { get; private set; }


    /// <summary>
    /// Presence is the only member here with a public setter, so callers can change it after
    /// construction.
    /// </summary>
    public Enums.Availability Pesence
    {
      get { return _presence; }
      set
      {
        _presence = value;
      }
    }
  }

  public class ContactLinks
  {
    /// <summary>
    /// Creating every link here lets callers read any link's members without a null check, until a
    /// link is replaced.
    /// </summary>
    public ContactLinks()
    {
      self = new HREF();
      contactLocation = new HREF();
      contactNote = new HREF();
      contactPhoto = new HREF();
      contactPresence = new HREF();
      contactPrivacyRelationship = new HREF();
      contactSupportedModalities = new HREF();
    }

    public HREF self { get; private set; }
    public HREF contactLocation { get; private set; }
    public HREF contactNote { get; private set; }
    public HREF contactPhoto { get; private set; }
    public HREF contactPresence { get; private set; }
    public HREF contactPrivacyRelationship { get; private set; }
    public HREF contactSupportedModalities { get; private set; }
  }


}
