/*
 * Decides whether an XMPP chat with a given buddy can start, and prepares the text to show when it
 * cannot. The constructor takes the buddy's server from the text after "@", classifies it as
 * Facebook, Google or plain XMPP, and then sets CanChat. Facebook and Google need their own
 * enabled flag in the accounts state plus a connected account. Plain XMPP also needs the account's
 * domain to equal the buddy's server. When a check fails, a localized message is stored in the
 * inherited _message field, which GetMessage returns.
 */
namespace GUI.ChatManagement.LibpurpleChatManager
{
    using CommunicationProviders.Providers.LibPurple;
    using GUI.Infrastructure;
    using Locale;
    using ElleLia.Common;
    using ElleLia.Enums;

    public class Xmpp : LibpurpleCommom
    {
        #region Fields

        private string _remoteBuddyType;

        private XmppBuddyTypes _accountSubType;

        private string _buddyDomen;

        private string _accountDomen;

        private LibPurpleAccount _account;

        private bool _isSubbuddyType;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public Xmpp(IAccountsState accountState, string remoteBuddyType, string accountDomen, LibPurpleAccount account)
            : base(accountState)
        {
            // Constructor order matters. GetBuddyServer reads _remoteBuddyType, IsBuddySubType
            // reads _buddyDomen and overwrites _accountSubType, and AccountIsEnabled reads all
            // fields, so it must run last.
            _remoteBuddyType = remoteBuddyType;
            _accountSubType = XmppBuddyTypes.Xmpp;
            _buddyDomen = GetBuddyServer();
            _accountDomen = accountDomen;
            _account = account;
            _isSubbuddyType = IsBuddySubType();
            CanChat = AccountIsEnabled();
        }

        #region Public

        public override string GetMessage()
        {
            return _message;
        }
        #endregion

        #region Private

        /// <summary>
        /// The sub-type branch only ever sees Facebook or GooglePlus, because IsBuddySubType
        /// returns true only after setting one of them.
        /// </summary>
        private bool AccountIsEnabled()
        {
            if (_isSubbuddyType)
            {
                if (_accountSubType == XmppBuddyTypes.Facebook)
                {
                    return CheckFacebook();
                }

                return _accountSubType == XmppBuddyTypes.GooglePlus && CheckGooglePlus();
            }

            return CanSendMessage();
        }

        private bool IsBuddySubType()
        {
            if (XmppDomainNames.IsFacebook(_buddyDomen))
            {
                _accountSubType = XmppBuddyTypes.Facebook;
                return true;
            }

            if (XmppDomainNames.IsGoogle(_buddyDomen))
            {
                _accountSubType = XmppBuddyTypes.GooglePlus;
                return true;
            }

            _accountSubType = XmppBuddyTypes.Xmpp;
            return false;
        }

        /// <summary>
        /// Succeeds only with an account that exists and is connected while Facebook is enabled in
        /// the accounts state. Otherwise it stores the "noActiveAccount" message.
        /// </summary>
        private bool CheckFacebook()
        {
            if (_account != null && _accountState.FacebookIsEnabled && _account.IsConnected)
            {
                return true;
            }

            SetMessage();
            return false;
        }

        private bool CheckGooglePlus()
        {
            if (_account != null && _accountState.GPlusIsEnabled && _account.IsConnected)
            {
                return true;
            }

            SetMessage();
            return false;
        }

        /// <summary>
        /// There are two failure messages. A present, connected account on the matching domain with
        /// XMPP disabled gives "noActiveAccount". A missing or disconnected account, or a domain
        /// mismatch, gives "noAvailableAccount" naming the buddy's server.
        /// </summary>
        private bool CanSendMessage()
        {
            if (_account != null && IsMatchDomen() && _account.IsConnected)
            {
                if (_accountState.XMPPIsEnabled)
                {
                    return true;
                }

                SetMessage();
                return false;
            }

            SetMessageYouNoHaveAccountOn();
            return false;
        }

        /// <summary>
        /// Plain string equality, so the comparison is exact and case-sensitive: "example.org" does
        /// not match "Example.org".
        /// </summary>
        private bool IsMatchDomen()
        {
            if (_accountDomen == _buddyDomen)
            {
                return true;
            }

            return false;
        }

        private void SetMessage()
        {
            // The enum value is formatted by its name, so a failed Google check puts "GooglePlus"
            // into the localized text.
            _message = string.Format(Localization.GetString("noActiveAccount"), _accountSubType);
        }

        private void SetMessageYouNoHaveAccountOn()
        {
            _message = string.Format(Localization.GetString("noAvailableAccount"), _buddyDomen);
        }

        private string GetBuddyServer()
        {
            string str = string.Empty;
            int indexOfAt = _remoteBuddyType.IndexOf("@");
            if (indexOfAt > -1)
            {
                str = _remoteBuddyType.Substring(indexOfAt + 1);
            }

            return str;
        }
        #endregion
    }
}
