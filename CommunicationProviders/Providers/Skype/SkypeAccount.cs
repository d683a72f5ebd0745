using ElleLia.Enums;
using ElleLia.Providers;

namespace CommunicationProviders.Providers.Skype
{
    /// <summary>The account signed in to the Skype client.</summary>
    public class SkypeAccount : AbstractAccount
    {
        private readonly SkypeClient.Client _client;

        public SkypeAccount(string authName)
            : this(authName, string.Empty, null)
        {
        }

        internal SkypeAccount(string authName, string password, SkypeClient.Client client)
            : base(EnuProtocols.SkypeBoth, authName, password, "skype", 0, authName)
        {
            _client = client;
        }

        public bool IsConnected
        {
            get
            {
                return _client != null && _client.CurrentUser != null
                    && string.Equals(_client.CurrentUser.Handle, AuthName, System.StringComparison.OrdinalIgnoreCase);
            }
        }

        public override string ProtocolName
        {
            get { return "Skype"; }
        }

        public override EnuBuddyStatus Status
        {
            get { return IsConnected ? SkypeBuddy.ToStatus(_client.CurrentUser.Status) : EnuBuddyStatus.OFFLINE; }
            set
            {
                if (IsConnected)
                {
                    _client.SetStatus(SkypeBuddy.ToClientStatus(value));
                }
            }
        }

        public void SetPassword(string password)
        {
            Password = password;
        }

        public bool Loging()
        {
            return _client != null && _client.SignIn(AuthName, Password);
        }

        internal void Logout()
        {
            if (IsConnected)
            {
                _client.SignOut();
            }
        }
    }
}
