using GUI.WPF.ViewModel;
using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.Providers;
using CommunicationProviders;
using CommunicationProviders.Providers.LibPurple;

namespace GUI.Accounts.Commanders
{
    public class GoogleTalkCommander : IStatusCommander
    {
        #region IStatusCommander Members

        public void SetAccountsOnline()
        {
            SetAccountsOnlineOffline(EnuBuddyStatus.Available);
        }

        public void SetAccountsOffline()
        {
            SetAccountsOnlineOffline(EnuBuddyStatus.Offline);
        }

        public void ReconnectAccounts()
        {
        }

        public void CorrelateAccounts()
        {
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            if (status == EnuBuddyStatus.Available)
            {
                SetAccountsOnlineOffline(EnuBuddyStatus.Available);
            }
            else
            {
                if ((status == EnuBuddyStatus.Offline) || (status == EnuBuddyStatus.Away)
                    || (status == EnuBuddyStatus.Busy) || (status == EnuBuddyStatus.Idle))
                {
                    SetAccountsOnlineOffline(EnuBuddyStatus.Offline);
                }
            }
        }

        public void RemoveOldAccounts()
        {
        }

        #endregion
        
        private void SetAccountsOnlineOffline(EnuBuddyStatus status)
        {
            var enuLibPurpleProtocol = EnumLibPurpleProtocol.Prpl_Jabber;
            setGoogleTalkAccount(status, enuLibPurpleProtocol);
        }

        private static void setGoogleTalkAccount(EnuBuddyStatus status, EnumLibPurpleProtocol protocol)
        {
            PurpleProvider libPurpleProvider = ProviderFactory.LibPurpleProvider;
            if (libPurpleProvider == null)
            {
                return;
            }
            LibPurpleAccount googleTalkAccount = libPurpleProvider.GetGoogleTalkAccount();
            if (googleTalkAccount != null)
            {
                googleTalkAccount.Status = status;
                googleTalkAccount.NeedReconnect = (status != EnuBuddyStatus.Offline);
                return;
            }
        }
    }
}
