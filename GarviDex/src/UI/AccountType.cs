/*
 * Lists the protocols an account can report, each with a fixed explicit value; Unknown is 0, the
 * default value of an unset field.
 */
namespace GarviDex.UI
{
    public enum AccountType
    {
        Unknown = 0,
        Sip = 1,
        Xmpp = 2,
        GroupWise = 3,
        MsExchange = 4,
        GwTalk = 5,
        Skype = 6,
        Novell = 7,
        AIM = 8,
        Lync = 9,
        ICQ = 10,
        Facebook = 11,
        FacebookTimeLine = 12,
        GoogleTalk = 13,
        GoogleTimeLine = 14,
        SalesForce = 15,
        Vkontakte = 16,
        Twitter = 17,
        LinkedIn = 18,
        Dropbox = 19
    }
}
