/*
 * Kinds of contact address. Contacts casts the store's buddy type ids to this enum, so the values
 * must match those ids.
 */
namespace IntegrationHelpers
{
  // ReSharper disable once StyleCop.SA1649
  public enum BuddyType
  {
    SIP = 1,
    XMPP = 2,
    SKYPE = 3,
    NOVELL = 7,
    OfficePhone = 10,
    MobilePhone = 11,
    HomePhone = 12,
    OtherPhone = 13,
    Fax = 15,
    Email = 20,
    Facebook = 21,
    GoogleTalk = 22,
    Unknown = 23,
    VKontakte = 24,
    Twitter = 25,
    AIM = 26
  }
}
