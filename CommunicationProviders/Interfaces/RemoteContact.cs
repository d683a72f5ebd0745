namespace CommunicationProviders.Interfaces
{
    /// <summary>Whom a call goes to.</summary>
    public class RemoteContact
    {
        public RemoteContact(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
        }

        public string Address { get; private set; }

        public string DisplayName { get; private set; }
    }
}
