namespace GUI.ChatManagement
{
    using System;
    using System.Linq;
    using System.Windows;
    using CommunicationProviders.Providers.Skype;
    using GUI.Infrastructure;
    using Locale;
    using Localization = Locale.Localization;
    using NLog;

    public class SkypeOpenChatCommand : OpenChatCommand
    {
        #region Fields

        /// <summary>
        /// Логирование
        /// </summary>
        private static readonly Logger RLogger;

        /// <summary>
        /// Класс, созданный для работы с данными о скайп аккаунте
        /// </summary>
        private readonly SkypeProvider _provider;

        /// <summary>
        /// Состояния аккаунтов
        /// </summary>
        private readonly IAccountsState _accountState;

        private SkypeAccount account;
        #endregion

        /// <summary>
        /// Статическая инициализация
        /// </summary>
        static SkypeOpenChatCommand()
        {
            RLogger = LogManager.GetCurrentClassLogger();
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="remoteBuddyName">Имя бадди</param>
        /// <param name="contactId">Id контакта, полученный от потока bds8</param>
        /// <param name="provider">Скайп провайдер</param>
        public SkypeOpenChatCommand(string remoteBuddyName, long contactId, SkypeProvider provider)
            : base(remoteBuddyName, contactId)
        {
            _provider = provider;
            _accountState = GwtalkProfile.Instance.AccountsState;
        }

        /// <summary>
        /// Подготовака окна чата
        /// </summary>
        protected override void PrepareChat()
        {
            account = _provider.GetListAccounts.FirstOrDefault();

            if (IsEnableSkype() && account != null && account.IsConnected)
            {
                try
                {
                    // Создает чат
                    if (ProviderIsActive())
                    {
                        if (!IsChatExist(RemoteBuddyName))
                        {
                            _provider.CreateChat(RemoteBuddyName, string.Empty, _RContactId);
                        }

                        // Открывает окно чата
                        _provider.ActiveChat(RemoteBuddyName);
                    }
                }
                catch (Exception e)
                {
                    RLogger.Error(e);
                }
            }
            else
            {
                CreateMessageNoActiveAccount("Skype");
            }
        }

        private void CreateMessageNoActiveAccount(string message)
        {
            string text = string.Format(Localization.GetString("noActiveAccount"), message);
            MessageBox.Show(text, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
        }


        private bool IsEnableSkype()
        {
            return _accountState.SkypeIsEnabled;
        }

        /// <summary>
        /// Провайдер активен, если он, инициализирован и не находится в состоянии ErrorProvider
        /// </summary>
        /// <returns>Истина, если провайдер активен</returns>
        private bool ProviderIsActive()
        {
            return _provider != null && _provider.Status != ElleLia.Enums.EnuProviderStatus.ErrorProvider;
        }

        private bool IsChatExist(string buddy)
        {
            return _provider.ChatIsExist(buddy);
        }
    }
}
