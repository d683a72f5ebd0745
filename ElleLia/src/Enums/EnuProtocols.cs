/*
 * Lists protocol back ends; IAccount and IProvider both report theirs through ProtocolType.
 */
namespace ElleLia.Enums
{
    public enum EnuProtocols
    {
        CounterPathSip,
        CounterPathXmpp,
        CounterPathBoth,
        SkypeVoice,
        SkypeIm,
        SkypeBoth,
        LibPurple,
        Lync,
        Facebook
    }
}
