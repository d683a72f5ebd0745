using ElleLia.Abstract;
using GarviDex.Objects;
using System.Collections.Generic;

namespace GUI.Accounts.Commanders
{
    using System;
    using System.Linq;

    using AxVellaNix;

    using CommunicationProviders;
    using CommunicationProviders.Providers.CounterPath;
    using GUI.Infrastructure;
    using GUI.WPF.ViewModel;

    using NLog;

    using ElleLia.Enums;
    using ElleLia.Providers;
    using Providers = CommunicationProviders.Providers.CounterPath;



    using SkyLock;

    public sealed class SipAccountCommander : BaseAccountCommnader, IStatusCommander
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private readonly CounterPathProvider _provider;

        public SipAccountCommander()
        {
            _provider = ProviderFactory.CounterPath;
        }

        public void SetAccountsOnline()
        {
            if (!IsAllowed() || !CanEnableAccount())
            {
                return;
            }

            try
            {
                List<IAccount> accounts = GetEnabledSipAccounts();
                _provider.LoginAccounts(accounts);
                CheckCurrentSipAccount(accounts);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void SetAccountsOffline()
        {
            if (!IsAllowed())
            {
                return;
            }

            try
            {
                List<IAccount> accounts = GetEnabledSipAccounts();
                _provider.LogoutAccounts(accounts);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void CorrelateAccounts()
        {
            if (!IsAllowed())
            {
                return;
            }

            try
            {
                var accounts =
                    GwtalkProfile.Instance.LastChangedSipAccounts.Where(
                        m => m.Enabled)
                    .Select(GetIAccountCountPath)
                    .ToList();
                List<IAccount> enabledAccounts = GetEnabledSipAccounts();
                List<IAccount> disableAccounts = GetDisabledSipAccounts();


                // Check default account.
                CheckCurrentSipAccount(enabledAccounts);
                // Check available accounts.
                CheckAvailableSipAccounts();
                // Log out accounts.

                _provider.LogoutAccounts(disableAccounts);
                _provider.LoginAccounts(accounts);

            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void ReconnectAccounts()
        {
            if (!IsAllowed())
            {
                return;
            }

            try
            {
                List<IAccount> accounts = GetEnabledSipAccounts();

                // Check default account.
                CheckCurrentSipAccount(accounts);
                // Check available accounts.
                CheckAvailableSipAccounts();

                if (CanEnableAccount())
                {
                    _provider.ReconnectSip(accounts);
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            throw new InvalidOperationException();
        }

        public void RemoveOldAccounts()
        {
            RemoveDisabledAccounts();
        }


        [FeatureId("SipObject")]
        private bool IsAllowed()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RSipObject) && _provider != null;
        }

        private IAccount GetIAccountCountPath(TorbeLioSip sipAccount)
        {
            SipAccountCountPath result = new SipAccountCountPath(sipAccount.UserID, sipAccount.Password, sipAccount.Host)
                                             {
                                                 Default =
                                                     sipAccount.IsDefault,
                                                 DialPlan =
                                                     sipAccount.DialingPlan,
                                                 DisplayName =
                                                     sipAccount.Name
                                             };

            return result;
        }

        private List<IAccount> GetEnabledSipAccounts()
        {
            var result = GwtalkProfile.Instance.Sip.Where(p => p.Enabled)
                .Distinct(new SipHostComparer())
                .ToList()
                .Select(GetIAccountCountPath)
                .ToList();

            return result;
        }

        private List<IAccount> GetDisabledSipAccounts()
        {
            var result = GwtalkProfile.Instance.Sip.Where(p => !p.Enabled)
                .Distinct(new SipHostComparer())
                .ToList()
                .Select(GetIAccountCountPath)
                .ToList();

            return result;
        }


        private void CheckCurrentSipAccount(IEnumerable<IAccount> accounts)
        {
            IAccount current = accounts.FirstOrDefault(p => p.Default);
            if (current != null)
            {
                _provider.SetCurrentAccount(current.AuthName, current.Domain);
            }
        }

        private void CheckAvailableSipAccounts()
        {
            if (!GwtalkProfile.Instance.Sip.Any(p => p.Enabled))
            {
                MainViewModel.Instance.SipPresence.SetStatus(EnuBuddyStatus.OFFLINE);
            }
        }


        private void RemoveDisabledAccounts()
        {
            if (_provider == null || _provider.ClientClass == null)
            {
                return;
            }

            AxPhone dialer = (AxPhone)_provider.ClientClass;
            for (int i = dialer.Accounts.Count; i > 0; i--)
            {
                VellaNix.IAccount account = dialer.Accounts[i];

                if (account != null && account.Type == VellaNix.EProtocolType.EPT_SIP)
                {
                    if (!GwtalkProfile.Instance.IsAccountExist(account))
                    {
                        _provider.RemoveAccount(account);
                    }
                }
            }
        }
    }
}
