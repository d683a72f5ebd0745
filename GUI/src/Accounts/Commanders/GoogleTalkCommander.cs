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
            SetAccountsOnlineOffline(EnuBuddyStatus.ONLINE);
        }

        public void SetAccountsOffline()
        {
            SetAccountsOnlineOffline(EnuBuddyStatus.OFFLINE);
        }

        public void ReconnectAccounts()
        {
        }

        public void CorrelateAccounts()
        {
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            if (status == EnuBuddyStatus.ONLINE)
            {
                SetAccountsOnlineOffline(EnuBuddyStatus.ONLINE);
            }
            else
            {
                if ((status == EnuBuddyStatus.OFFLINE) || (status == EnuBuddyStatus.AWAY)
                    || (status == EnuBuddyStatus.BUSY) || (status == EnuBuddyStatus.AWAY))
                {
                    SetAccountsOnlineOffline(EnuBuddyStatus.OFFLINE);
                }
            }
        }

        public void RemoveOldAccounts()
        {
        }

        #endregion
        
        private void SetAccountsOnlineOffline(EnuBuddyStatus status)
        {
            var enuLibPurpleProtocol = EnumLibPurpleProtocol.XMPP;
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
                googleTalkAccount.NeedReconnect = (status != EnuBuddyStatus.OFFLINE);
                return;
            }
        }
    }
}
