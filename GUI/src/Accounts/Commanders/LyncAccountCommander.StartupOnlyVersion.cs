using GUI.WPF.ViewModel;
using NLog;
using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.Providers;
using ElleLia.Common;
using GarviDex.Common;
using GarviDex.Objects;
using SkyLock;
using CommunicationProviders.Providers.Lync;
using System.Windows;

namespace GUI.Accounts.Commanders
{
    public class LyncAccountCommander : IStatusCommander
    {
        #region IStatusCommander Members

        public void SetAccountsOnline()
        {
            SetLyncAccountStartup();
        }

        public void SetAccountsOffline()
        {
            var lyncAccount = LyncProvider.GetInstance.GetLyncAccountByType(LyncAccountType.Lync);

            if (lyncAccount != null)
            {
                lyncAccount.Disable();
            }
        }

        public void ReconnectAccounts()
        {
        }

        public void CorrelateAccounts()
        {
        }

        public void SetStatus(EnuBuddyStatus status)
        {
        }

        public void RemoveOldAccounts()
        {
        }
        #endregion
        
        private void SetLyncAccountStartup()
        {
            var lyncAccount = LyncProvider.GetInstance.CreateLyncAccount(LyncAccountType.Lync);
            lyncAccount.Login();
        }
    }
}
