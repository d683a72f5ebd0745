using ElleLia.Enums;
using ElleLia.Providers;

namespace CommunicationProviders.Providers.CounterPath
{
    /// <summary>A SIP account of the profile, as the provider logs it in to the engine.</summary>
    public class SipAccountCountPath : AbstractAccount
    {
        public SipAccountCountPath(string userId, string password, string host)
            : base(EnuProtocols.CounterPathSip, userId, password, host, 5060, userId)
        {
        }

        public string DialPlan { get; set; }

        public override string ProtocolName
        {
            get { return "SIP"; }
        }

        public override EnuBuddyStatus Status
        {
            get
            {
                var engine = ProviderFactory.CounterPath.FindAccount(AuthName, Domain);
                return engine != null && engine.Status == VellaNix.EAccountStatus.EAS_Ready ? EnuBuddyStatus.ONLINE : EnuBuddyStatus.OFFLINE;
            }
            set { }
        }
    }

    public class AccountLogoutArgs : System.EventArgs
    {
        public AccountLogoutArgs(string userName, string domain)
        {
            UserName = userName;
            Domain = domain;
        }

        public string UserName { get; private set; }

        public string Domain { get; private set; }
    }

    public static class ExtensionBuddy
    {
        /// <summary>The buddy's address without the "sip:" scheme, as the contact list stores it.</summary>
        public static string GetCorrectBudddyId(this VellaNix.IBuddy buddy)
        {
            return TrimScheme(buddy.Address);
        }

        internal static string TrimScheme(string address)
        {
            address = address ?? string.Empty;
            return address.StartsWith("sip:") ? address.Substring(4) : address;
        }
    }
}
