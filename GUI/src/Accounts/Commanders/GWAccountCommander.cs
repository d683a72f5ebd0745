using System;
using GUI.WPF.ViewModel;
using ElleLia.Abstract;
using ElleLia.Enums;

namespace GUI.Accounts.Commanders
{
    public class GWAccountCommander : IStatusCommander
    {
        #region IStatusCommander Members

        public void SetAccountsOnline()
        {
            SetLocalGWAccount();
        }

        public void SetAccountsOffline()
        {
            SetLocalGWAccount();
        }

        public void ReconnectAccounts()
        {
        }

        public void CorrelateAccounts()
        {
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            SetLocalGWAccount();
        }

        public void RemoveOldAccounts()
        {
        }

        #endregion

        private void SetLocalGWAccount()
        {
            var localAccount = MainViewModel.Instance.ContactsController.LocalGWAccount;
            localAccount.LastConnected = DateTime.UtcNow;

            System.Threading.Thread initThread = new System.Threading.Thread(delegate ()
            {
                localAccount.GetPresenceAsyncAndUpdaeAccount(null, GUI.Business.Objects.ContactListCategory.FrequentlyContacted);
                localAccount.GetPresenceAsyncAndUpdaeAccount(null, GUI.Business.Objects.ContactListCategory.RecentlyContacted);
            });

            initThread.IsBackground = true;
            initThread.Start();
        }
    }
}
