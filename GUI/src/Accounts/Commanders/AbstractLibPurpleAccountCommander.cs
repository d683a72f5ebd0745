using System;
using CommunicationProviders;
using CommunicationProviders.Providers.LibPurple;
using GUI.Accounts.StatusFactories;
using NLog;
using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.Providers;
using GarviDex.Common;
using GarviDex.Objects;
using SkyLock;
using GUI.Infrastructure;

namespace GUI.Accounts.Commanders
{
    public abstract class AbstractLibPurpleAccountCommander : BaseAccountCommnader, IStatusCommander
    {
        #region Fields

        private PurpleProvider _provider;
        #endregion

        #region Properties

        protected abstract Logger RLogger { get; }

        protected GarviDex.IProfile Profile
        {
            get { return GwtalkProfile.Instance; }
        }

        protected PurpleProvider Provider
        {
            get { return _provider; }
            private set { _provider = value; }
        }

        protected abstract string LicenseFeature { get; }

        #endregion

        #region Constructors

        protected AbstractLibPurpleAccountCommander()
        {
            Provider = ProviderFactory.LibPurpleProvider;
        }
        #endregion

        #region Methods

        protected abstract void BootstrapAccounts();
        protected virtual EnumLibPurpleProtocol Protocol
        {
            get { return EnumLibPurpleProtocol.XMPP; }
        }

        protected abstract void ChangeStatus(EnuBuddyStatus status);
        protected abstract void ReconnectAll();
        protected abstract bool IsAccountDomain(string accountDomain);

        public void SetAccountsOnline()
        {
            if (Provider == null) return;

            try
            {
                BootstrapAccounts();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void SetAccountsOffline()
        {
            if (Provider == null) return;

            try
            {
                ChangeStatus(EnuBuddyStatus.OFFLINE);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void ReconnectAccounts()
        {
            if (Provider == null) return;

            try
            {
                if (CanEnableAccount())
                {
                    ReconnectAll();
                }
                else
                {
                    SetAccountsOffline();
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void CorrelateAccounts()
        {
            throw new InvalidOperationException("IM providers do net supports contact correlation");
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            if (Provider == null) return;

            try
            {
                ChangeStatus(status);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void RemoveOldAccounts()
        {
            RemoveDisabledAccounts();
        }

        protected void EnableAccounts(TorbeLioIM account, int accountCount)
        {
            if (!LicenseManager.IsAllowed(LicenseFeature, accountCount)) return;

            if (CanEnableAccount())
            {
                EnableAccountByProfile(account, Protocol);
            }
        }

        private void EnableAccountByProfile(TorbeLioIM profileIm, EnumLibPurpleProtocol protocol, bool isDefault = false)
        {
            var accountToEnable = Provider.GetAccount(profileIm.UserID, profileIm.Host);

            if (accountToEnable != null)
            {
                accountToEnable.SetAuthName(profileIm.UserID);
                accountToEnable.SetDomain(profileIm.Host);
                accountToEnable.SetPassword(profileIm.Password);
                accountToEnable.SetPort(profileIm.Port);
                accountToEnable.NeedReconnect = true;
                accountToEnable.Status = EnuBuddyStatus.ONLINE;

                var proxy = ApplicationProxy.CreateProxyFromProfile(Profile.Proxy);
                accountToEnable.SetProxy(proxy);
                accountToEnable.Enable();
            }
            else
            {
                EnableLibpurpleAccount(profileIm, protocol, isDefault);
            }
        }

        private void EnableLibpurpleAccount(TorbeLioIM account, EnumLibPurpleProtocol protocol, bool isDefault = false)
        {
            try
            {
                if (!IsAccountCanBeAddToProvider(Provider, protocol, account.Host, account.UserID))
                {
                    return;
                }

                var libPurpleAccount = Provider.CreateAccount(account.UserID, account.Password, account.Host, account.Port, protocol);
                libPurpleAccount.Default = isDefault;
                var proxy = ApplicationProxy.CreateProxyFromProfile(Profile.Proxy);
                libPurpleAccount.Login(proxy);
                libPurpleAccount.Status = EnuBuddyStatus.ONLINE;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        private bool IsAccountCanBeAddToProvider(PurpleProvider provider, EnumLibPurpleProtocol protocol,
                                                 string domain, string userName)
        {
            var isAccountValid = true;
            foreach (var purpleAccount in provider.Accounts)
            {
                if (purpleAccount.LibPurpleProtocol == protocol && purpleAccount.Domain.Equals(domain, StringComparison.CurrentCultureIgnoreCase))
                {
                    isAccountValid = FunctionsForAccount.IsDomainCanDuplicate(domain)
                        && FunctionsForAccount.IsAccountInDifferentInstance(purpleAccount.AuthName, userName);
                    if (!isAccountValid)
                    {
                        break;
                    }
                }
            }
            return isAccountValid;
        }

        private void RemoveDisabledAccounts()
        {
            if (CanEnableAccount())
            {
                var accounts = Provider.AccountsByProtocol(Protocol);

                foreach (var account in accounts)
                {
                    if (Protocol != EnumLibPurpleProtocol.XMPP || IsAccountDomain(account.Domain))
                    {
                        var loginAccount = account as IAccount;
                        if (loginAccount != null && account.LibPurpleProtocol == Protocol && !Profile.IsAccountExist(loginAccount, Protocol))
                        {
                            Provider.DeleteAccount(account);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
