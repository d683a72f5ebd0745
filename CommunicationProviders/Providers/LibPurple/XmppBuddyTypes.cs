namespace CommunicationProviders.Providers.LibPurple
{
    /// <summary>The service behind an XMPP account.</summary>
    public enum XmppBuddyTypes
    {
        Xmpp,
        Facebook,
        GooglePlus
    }
}
