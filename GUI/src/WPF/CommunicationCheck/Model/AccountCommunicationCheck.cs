using System.Collections.Generic;
using CommunicationProviders.Providers.Skype;
using ElleLia.SocialMedia;
using GarviDex.UI;
using SalesForceAPI;

namespace GUI.WPF.CommunicationCheck.Model
{
    /// <summary>
    /// An account of the profile to check, with what its check thread needs, and the states the check gave.
    /// </summary>
    public class AccountCommunicationCheck
    {
        private List<CommunicationCheckState> _state = new List<CommunicationCheckState> { new CommunicationCheckState() };

        public AccountCommunicationCheck(AccountType type, string displayName, string userId)
        {
            Type = type;
            DisplayName = displayName;
            UserId = userId;
        }

        public AccountCommunicationCheck(AccountType type, AccessToken accessToken, string displayName)
            : this(type, displayName, accessToken.Id)
        {
            AccessToken = accessToken;
        }

        public AccountCommunicationCheck(AccountType type, string displayName, string userId, string password)
            : this(type, displayName, userId)
        {
            Password = password;
        }

        public AccountCommunicationCheck(AccountType type, string displayName, string userId, int port, string host)
            : this(type, displayName, userId)
        {
            Port = port;
            Host = host;
        }

        public AccountCommunicationCheck(AccountType type, string displayName, string userId, string password, int port, string host, bool useSsl, int version)
            : this(type, displayName, userId, port, host)
        {
            Password = password;
            UseSsl = useSsl;
            Version = version;
        }

        public AccountCommunicationCheck(AccountType type, string displayName, string userId, string url, string password)
            : this(type, displayName, userId, password)
        {
            Host = url;
        }

        public AccountCommunicationCheck(AccountType type, string displayName, string userId, string password, string securityToken, ISalesForceController sfController)
            : this(type, displayName, userId, password)
        {
            SecurityToken = securityToken;
            SFController = sfController;
        }

        public AccountCommunicationCheck(AccountType type, string displayName, string userId, SkypeProvider skype)
            : this(type, displayName, userId)
        {
            Skype = skype;
        }

        public AccountType Type { get; private set; }
        public string DisplayName { get; private set; }
        public string UserId { get; private set; }
        public string Password { get; private set; }
        public string Host { get; private set; }
        public int Port { get; private set; }
        public bool UseSsl { get; private set; }
        public int Version { get; private set; }
        public string SecurityToken { get; private set; }
        public AccessToken AccessToken { get; private set; }
        public ISalesForceController SFController { get; private set; }
        public SkypeProvider Skype { get; private set; }

        /// <summary>The states found by the last check; one CHECK state until the check ends.</summary>
        public List<CommunicationCheckState> State
        {
            get { return _state; }
            set { _state = value; }
        }
    }
}
