namespace GUI.Accounts.Commanders
{
    using System;
    using System.Linq;

    using CommunicationProviders.Providers.Skype;

    using GUI.Infrastructure;

    using NLog;

    using ElleLia.Abstract;
    using ElleLia.Enums;
    using CommunicationProviders;

    using Providers = CommunicationProviders.Providers.Skype;

    public class SkypeAccountCommander : BaseAccountCommnader, IStatusCommander
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private readonly SkypeProvider _provider;

        public SkypeAccountCommander()
        {
            _provider = ProviderFactory.Skype;
        }

        public void SetAccountsOnline()
        {
            MakeSkypeOnline();
        }

        public void SetAccountsOffline()
        {
            MakeSkypeOffline();
        }

        public void ReconnectAccounts()
        {
            MakeSkypeOffline();
            MakeSkypeOnline();
        }

        public void CorrelateAccounts()
        {
            throw new InvalidOperationException();
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            ChangeAllSkypeStatus(status);
        }

        public void RemoveOldAccounts()
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Changes the status skype all accounts.
        /// </summary>
        private void ChangeAllSkypeStatus(EnuBuddyStatus bsNewStatus)
        {
            if (_provider != null && _provider.Status != EnuProviderStatus.Offline)
            {
                foreach (var profileSkype in GwtalkProfile.Instance.Skype)
                {
                    if (profileSkype.Enabled)
                        try
                        {
                            var skypeAccount = _provider.GetAccount(profileSkype.UserID);
                            if (skypeAccount != null)
                            {
                                skypeAccount.Status = bsNewStatus;
                            }
                        }
                        catch (Exception ex)
                        {
                            RLogger.Log(LogLevel.Error, ex);
                        }
                }
            }
        }

        private void MakeSkypeOnline()
        {
            if (_provider != null && _provider.Status != EnuProviderStatus.Offline)
            {
                ApplySkypeSettings();
            }
        }

        private void MakeSkypeOffline()
        {
            if (_provider != null && _provider.Status != EnuProviderStatus.Offline)
            {
                _provider.CallManager.DestroyAllCalls();
                _provider.DisableAllAccounts();

                RemoveOldSkypeAccount();
            }
        }

        private void RemoveOldSkypeAccount()
        {
            if (_provider==null || _provider.Status == EnuProviderStatus.Offline)
            {
                return;
            }
            var availableAccounts = _provider.GetListAccounts;

            foreach (var account in availableAccounts)
            {
                var disabledAccount =
                    GwtalkProfile.Instance.Skype.FirstOrDefault(
                            s => s.UserID.Equals(account.AuthName, StringComparison.CurrentCultureIgnoreCase));

                if (disabledAccount == null)
                {
                    _provider.DeleteAccount(account);
                }
            }
        }

        private void ApplySkypeSettings()
        {
            if (_provider != null && _provider.Status != EnuProviderStatus.Offline)
            {
                var systemAccounts = 1;

                foreach (var profileSkype in GwtalkProfile.Instance.Skype)
                {
                    if (systemAccounts > 1)
                    {
                        break;
                    }
                    if (profileSkype.Enabled)
                    {
                        EnableAccountByProfile(profileSkype);
                        systemAccounts++;
                    }
                }
            }
        }

        private void EnableAccountByProfile(GarviDex.Objects.TorbeLioSkype profileSkype)
        {
            SkypeAccount account = _provider.GetAccount(profileSkype.UserID);
            if (account != null)
            {
                if (CanEnableAccount())
                {
                    account.SetPassword(profileSkype.Password);
                    account.Loging();
                }
            }
            else
            {
                EnableSkypeAccount(profileSkype);
            }
        }

        private void EnableSkypeAccount(GarviDex.Objects.TorbeLioSkype profileSkype)
        {
            if (CanEnableAccount())
            {
                SkypeAccount account = _provider.CreateAccount(profileSkype.UserID, profileSkype.Password, string.Empty);
                account?.Loging();
            }
        }
    }
}
