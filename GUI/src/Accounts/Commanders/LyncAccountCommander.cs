namespace GUI.Accounts.Commanders
{
    using System;
    using System.Linq;

    using CommunicationProviders;
    using CommunicationProviders.Providers.Lync;

    using GUI.Infrastructure;

    using NLog;

    using ElleLia.Abstract;
    using ElleLia.Enums;

    using GarviDex.Objects;

    public class LyncAccountCommander : BaseAccountCommnader, IStatusCommander
    {

        #region Fields

        private const int RLyncOnlineType = 1;

        private static readonly Logger RLogger;

        public LyncAccountCommander()
        {
        }

        #endregion

        #region Public methods

        public void SetAccountsOnline()
        {
            var account = GwtalkProfile.Instance.Lync.FirstOrDefault(a => a.Enabled);

            if (account != null)
            {
                this.EnableAccountByProfiler(account);
            }
        }

        private void EnableAccountByProfiler(TorbeLioLync account)
        {
            if (account == null || !this.CanEnableAccount())
            {
                return;
            }

            var provider = ProviderFactory.LyncProvider;

            if (provider != null && provider.Status != EnuProviderStatus.Offline)
            {
                var lAccount = provider.GetAccountById(account.UserID);

                if (lAccount == null)
                {
                    lAccount = provider.CreateAccount(account.UserID, account.Password, account.Host, account.ExternalDomain, account.AccountType == RLyncOnlineType);
                }

                lAccount.Login();
            }
        }

        public void SetAccountsOffline()
        {
            var provider = ProviderFactory.LyncProvider;

            if (provider != null && provider.Status != EnuProviderStatus.Offline)
            {
                provider.DisableAllAccounts();
                this.RemoveOldAccounts();
            }
        }

        public void ReconnectAccounts()
        {
            this.SetAccountsOffline();
            this.SetAccountsOnline();

        }

        public void CorrelateAccounts()
        {
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            Action action = () =>
                {
                    var provider = ProviderFactory.LyncProvider;

                    if (provider != null && provider.Status != EnuProviderStatus.Offline)
                    {
                        foreach (var account in GwtalkProfile.Instance.Lync)
                        {
                            if (account.Enabled)
                            {
                                var lAccount = provider.GetAccountById(account.UserID);
                                if (lAccount != null)
                                {
                                    lAccount.Status = status;
                                }
                            }
                        }
                    }
                };

            action.BeginInvoke(this.ConnectCheckCallBack, action);
        }

        private void ConnectCheckCallBack(IAsyncResult ar)
        {
            try
            {
                var var = ar.AsyncState as Action;
                var.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void RemoveOldAccounts()
        {
            var provider = ProviderFactory.LyncProvider;

            if (provider != null && provider.Status != EnuProviderStatus.Offline)
            {
                var accounts = provider.GetListAccounts();

                foreach (var account in accounts)
                {
                    var actualAccount = GwtalkProfile.Instance.Lync.FirstOrDefault(a => a.UserID == account.AuthName && a.Host == account.Domain && a.ExternalDomain == account.ExternalDomain);

                    if (actualAccount == null)
                    {
                        provider.DeleteAccount(account);
                    }
                }
            }
        }

        static LyncAccountCommander()
        {
            RLogger = LogManager.GetCurrentClassLogger();
        }

        #endregion
    }
}
