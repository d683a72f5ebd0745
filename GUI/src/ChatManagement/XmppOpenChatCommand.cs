/*
 * Opens a libpurple chat with a buddy. PrepareChat chooses the account: AIM, ICQ and Novell always
 * go through LibPurpleHelper. Other types resolve a stored account by the account id, or use the
 * helper when the id's user name is empty. LibpurpleChatFabric then builds a checker for the
 * buddy; if it reports that chatting is not possible, its message is shown and nothing is opened.
 * Otherwise the chat is created or requested on that account, and one-to-one chats are activated.
 */
namespace GUI.ChatManagement
{
    using System.Windows;
    using CommunicationProviders.Providers.LibPurple;
    using DataStore.Presences;
    using GUI.ChatManagement.LibpurpleChatManager;
    using GUI.Infrastructure;
    using GUI.WPF;
    using ElleLia.Enums;

    public class XmppOpenChatCommand : OpenChatCommand
    {
        #region Fields
        private readonly PurpleProvider _provider;

        private readonly AccountId _accountId;

        private readonly LibPurpleHelper _purpleHelper;

        private readonly BuddyType _remoteBuddyType;

        private readonly bool _isGroupChat;

        private string _accSubType;

        private IAccountsState _accState;

        private LibpurpleCommom libChat;
        #endregion

        public XmppOpenChatCommand(BuddyType remoteBuddyType, string remoteBuddyName, PurpleProvider provider, AccountId accountId, long contactId, bool isGroupChat)
            : base(remoteBuddyName, contactId)
        {
            _accSubType = string.Empty;
            _provider = provider;
            _accountId = accountId;
            _purpleHelper = new LibPurpleHelper(_provider);
            // Google Talk buddies are folded into XMPP here. LibPurpleHelper therefore sees them
            // as XMPP and applies its domain match before its Google Talk fallback.
            _remoteBuddyType = GetCorrectBuddyType(remoteBuddyType);
            _accState = GwtalkProfile.Instance.AccountsState;
            _isGroupChat = isGroupChat;
        }

        private BuddyType GetCorrectBuddyType(BuddyType type)
        {
            if (type == BuddyType.GoogleTalk || type == BuddyType.GoogleTalk || type == BuddyType.XMPP)
            {
                return BuddyType.XMPP;
            }

            return type;
        }

        protected override void PrepareChat()
        {
            // A missing provider ends the command silently, before any account lookup or message.
            if (_provider == null)
            {
                return;
            }

            LibPurpleAccount account;

            if (_remoteBuddyType == BuddyType.AIM || _remoteBuddyType == BuddyType.ICQ || _remoteBuddyType == BuddyType.NOVELL)
            {
                account = _purpleHelper.GetAccount(_remoteBuddyType, RemoteBuddyName);
            }
            else
            {
                if (string.IsNullOrEmpty(_accountId.UserName))
                {
                    account = _purpleHelper.GetAccount(_remoteBuddyType, RemoteBuddyName);
                }
                else
                {
                    // The account id's full string form is the key for the provider's stored
                    // account.
                    account = _provider.GetResolveAccountFromDB(_accountId.ToString());
                }
            }

            // The buddy name, account domain and chosen account decide CanChat inside the object
            // the factory returns. That object is kept in libChat so ShowMessageNoActiveAccount
            // can read its message.
            libChat = LibpurpleChatFabric.GetChatType(_accState, _remoteBuddyType, RemoteBuddyName, _accountId.Domain, account);
            if (!libChat.CanChat)
            {
                ShowMessageNoActiveAccount();
                return;
            }

            // A new chat is created on the account object itself. An existing one is only
            // requested again through the provider.
            if (!_provider.IsAnyChatExist(RemoteBuddyName, account))
            {
                account.CreateChat(RemoteBuddyName, string.Empty, _isGroupChat);
            }
            else
            {
                _provider.IntentToCreateChat(RemoteBuddyName, account, _isGroupChat);
            }

            // Only one-to-one chats are brought to the front, as in the Lync command.
            if (!_isGroupChat)
            {
                _provider.ActiveChat(RemoteBuddyName, account);
            }
        }

        private void ShowMessageNoActiveAccount()
        {
            MesageBoxEx.SpecialMessageBox(null, libChat.GetMessage(), string.Empty, MessageBoxImage.Asterisk, SpecialButton.Ok);
        }
    }
}
