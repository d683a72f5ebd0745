using System;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.Providers;
using System.Linq;
using CommunicationProviders;
using GUI.Infrastructure;
using GUI.Accounts.StatusFactories;
using NLog;

namespace GUI.Accounts.Commanders
{
    public class LinkedinAccountCommander : BaseAccountCommnader, ElleLia.Abstract.IStatusCommander
    {
        public void SetAccountsOnline()
        {
            SetLinkedinAccountsStartup();
        }

        public void SetAccountsOffline()
        {
            SetOffline(AccountStatusCommandFactory.Instance.LinkedinTimelineStatusCommandFactory);
        }

        public void ReconnectAccounts()
        {
            SetOffline(AccountStatusCommandFactory.Instance.LinkedinTimelineStatusCommandFactory);
            SetLinkedinAccountsStartup();
        }

        public void CorrelateAccounts()
        {
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            var linkedinTimelineAccount = CommunicationProviders.ProviderFactory.LinkedinTimelineProvider.TimelineAccounts.FirstOrDefault();
            if (linkedinTimelineAccount == null)
            {
                return;
            }
            linkedinTimelineAccount.SetStatus(status);
        }

        public void RemoveOldAccounts()
        {
            var linkedinTimelineAccount = CommunicationProviders.ProviderFactory.LinkedinTimelineProvider.TimelineAccounts.FirstOrDefault();
            if (linkedinTimelineAccount == null)
            {
                return;
            }
            if (!GwtalkProfile.Instance.Profile.IsAccountExist(linkedinTimelineAccount))
            {
                CommunicationProviders.ProviderFactory.LinkedinTimelineProvider.DestroyLinkedinTimelineAccount(linkedinTimelineAccount.ID);
            }
        }

        #region Privates

        private void SetLinkedinAccountsStartup()
        {
            var account = GUI.Infrastructure.GwtalkProfile.Instance.Profile.LinkedIn;
            if (GwtalkProfile.Instance.CanEnableAccounts && account.Enabled)
            {
                SetLinkedinAccount(account);
            }
        }

        private void SetLinkedinAccount(GarviDex.Objects.TorbeLioLinkedIn profile)
        {
            try
            {
                if (ProviderFactory.GetLinkedinProvider().TimelineAccounts.Count == 0)
                {
                    var account = ProviderFactory.LinkedinTimelineProvider.CreateLinkedinTimelineAccount(profile.UserID
                       , profile.Password);
                    LinkedinOauthHandler(account, profile);
                }
                else
                {
                    var account = ProviderFactory.LinkedinTimelineProvider.TimelineAccounts.FirstOrDefault();

                    if ((account != null) && !account.Enabled)
                    {
                        LinkedinOauthHandler(account, profile);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Log(LogLevel.Error, ex);
            }
        }

        private void LinkedinOauthHandler(CommunicationProviders.Providers.LinkedIn.LinkedInTimelineAccount account, GarviDex.Objects.TorbeLioSocialAccount profile)
        {
            account.AccessToken = profile.Token;
            account.SecretToken = profile.TokenSecret;
        }

        private void SetOffline(IStatusCommandFactory commandFactory)
        {
            if (commandFactory != null)
            {
                commandFactory.GetChangePresenceCommand(EnuBuddyStatus.OFFLINE).Execute();
            }
        }
        #endregion
    }
}
