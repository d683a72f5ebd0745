/*
 * Opens a chat window through the Lync provider. PrepareChat first requires that Lync is enabled
 * in the shared accounts state and that the provider has a connected account; otherwise it shows a
 * localized warning box. It then creates the chat if the provider has none for this buddy, or
 * signals an intent to create one if it does, and brings one-to-one chats to the front.
 */
namespace GUI.ChatManagement
{
    using System.Windows;

    using CommunicationProviders;
    using CommunicationProviders.Providers.Lync;
    using GUI.Infrastructure;
    using Locale;
    using Localization = Locale.Localization;

    public class LyncOpenChatCommand : OpenChatCommand
    {
        #region Fields

        /// <summary>
        /// Ссылк на даннные о провайдере
        /// </summary>
        private LyncProvider _provider;

        /// <summary>
        /// Состояния аккаунтов
        /// </summary>
        private IAccountsState _accountState;

        private bool _isGroupChat;
        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="remoteBuddyName">Имя бадди</param>
        /// <param name="contactId">Id контакта полученное от потока bds8</param>
        public LyncOpenChatCommand(string remoteBuddyName, long contactId, bool isGroupChat)
            : base(remoteBuddyName, contactId)
        {
            // Both dependencies are captured once here from the profile singleton and the provider
            // factory. A later replacement of the profile's state object or of the factory's
            // provider is not seen by this command.
            _accountState = GwtalkProfile.Instance.AccountsState;
            _provider = ProviderFactory.LyncProvider;
            _isGroupChat = isGroupChat;
        }

        /// <summary>
        /// Подготовака окна чата
        /// </summary>
        protected override void PrepareChat()
        {
            // All three failures (disabled, no account, not connected) produce the same warning
            // and leave the chat untouched.
            var account = _provider.GetAccount();
            if (!_accountState.LyncIsEnabled || account == null || !account.IsConnected)
            {
                CreateMessageNoActiveAccount("Lync");
                return;
            }

            if (!IsChatExist(RemoteBuddyName))
            {
                // A new chat gets an empty string and the contact id held by the base class. An
                // existing chat goes through IntentToCreateChat with the account instead.
                _provider.CreateChat(RemoteBuddyName, string.Empty, _RContactId, _isGroupChat);
            }
            else
            {
                _provider.IntentToCreateChat(RemoteBuddyName, account, _isGroupChat);
            }

            // Group chats are created or requested but not activated here.
            if (!_isGroupChat)
            {
                _provider.ActiveChat(RemoteBuddyName);
            }
        }

        private bool IsChatExist(string buddy)
        {
            return _provider.ChatIsExist(buddy);
        }

        /// <summary>
        /// Inserts the given service name into the localized "noActiveAccount" template and shows
        /// it as a modal warning with an empty caption.
        /// </summary>
        private void CreateMessageNoActiveAccount(string message)
        {
            string text = string.Format(Localization.GetString("noActiveAccount"), message);
            MessageBox.Show(text, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
