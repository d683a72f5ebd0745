using System;
using System.Linq;
using CommunicationProviders.Providers.Facebook;
using System.Windows;
using NLog;
using ElleLia.Enums;
using GarviDex.Common;
using PelnoTro.SocialMedia.Facebook;

namespace GUI.Accounts.Commanders
{
    public class FacebookAccountCommander : BaseAccountCommnader, ElleLia.Abstract.IStatusCommander
    {
        public void SetAccountsOnline()
        {
            SetFacebookAccountStartup();
        }
        private void SetFacebookAccountStartup()
        {
            var fbAccount = GUI.Infrastructure.GwtalkProfile.Instance.Profile.FBAccounts.FirstOrDefault(t => t.Enabled);
            if (fbAccount == null)
            {
                return;
            }
            FacebookProvider.GetInstance.Manager = FacebookManager.Instance;
            FacebookAccount account = FacebookProvider.GetInstance.CreateFacebookAccount(fbAccount.UserID, fbAccount.Password);
            if (account.Connected == false)
            {
                account.Login();
            }
        }
        public void SetAccountsOffline()
        {
            FacebookAccount account = FacebookProvider.GetInstance.GetFacebookAccount(String.Empty);
            if (account != null)
            {
                account.LogOut();
            }
        }
        public void ReconnectAccounts()
        {
            SetAccountsOffline();
            SetFacebookAccountStartup();
        }
        public void CorrelateAccounts()
        {
        }
        public void SetStatus(EnuBuddyStatus status)
        {
            var facebookAccount = FacebookProvider.GetInstance.GetFacebookAccount(String.Empty);
            if (status == EnuBuddyStatus.ONLINE)
            {
                if (facebookAccount == null || facebookAccount.Connected == false)
                {
                    SetFacebookAccountStartup();
                }
            }
            else if (status == EnuBuddyStatus.OFFLINE)
            {
                if (facebookAccount != null && facebookAccount.Connected)
                {
                    facebookAccount.LogOut();
                }
            }
        }
        public void RemoveOldAccounts()
        {
        }
    }
}
