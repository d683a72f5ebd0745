/*
 * Lists protocol kinds Novell, XMPP, AIM and ICQ, with Unknown for anything else.
 */
namespace ElleLia.Enums
{
    public enum EnumLibPurpleProtocol
    {
        Novell,
        XMPP,
        AIM,
        ICQ,
        Unknown
    }
}
