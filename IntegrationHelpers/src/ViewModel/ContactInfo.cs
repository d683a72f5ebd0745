/*
 * Plain data for one matched contact and its usable numbers. Phones starts as an empty list and
 * ContactId as -1, the same id CommandArgs uses by default.
 */
using System.Collections.Generic;

namespace IntegrationHelpers.ViewModel
{
  public class ContactInfo
  {
    private IList<Phone> _phones = new List<Phone>();

    private long _contactId = -1;

    public string EMail { get; set; }

    public string GroupTitle { get; set; }

    public string FullName { get; set; }

    public long ContactId
    {
      get { return _contactId; }
      set { _contactId = value; }
    }

    public IList<Phone> Phones
    {
      get { return _phones; }
      set { _phones = value; }
    }

    public string CategoryName
    {
      get; set; }
  }

  /// <summary>
  /// Pairs a number or address with its display label, such as a localized phone type name.
  /// </summary>
  public class Phone
  {
    public Phone()
    {
    }

    public Phone(string phoneNumber, string phoneName)
    {
      PhoneName = phoneName;
      PhoneNumber = phoneNumber;
    }

    public string PhoneNumber { get; set; }

    public string PhoneName { get; set; }
  }
}
