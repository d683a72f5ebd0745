namespace CommunicationProviders.Interfaces
{
    /// <summary>Whom a call goes to or comes from; Id is the contact's id, -1 while unresolved.</summary>
    public class RemoteContact
    {
        public RemoteContact(string address, string displayName)
        {
            RemoteAddress = address;
            DisplayName = displayName;
            Id = -1;
            NeedPhoneSelect = true;
        }

        public long Id { get; set; }

        public string RemoteAddress { get; set; }

        public string DisplayName { get; set; }

        public bool NeedPhoneSelect { get; set; }
    }
}
