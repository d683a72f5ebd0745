namespace GUI.Accounts.Commanders
{
    using System;
    using System.Linq;

    using GUI.Infrastructure;

    using ElleLia.Abstract;
    using ElleLia.Enums;

    using GUI.WPF.ViewModel;

    using GarviDex.Objects;

    public class GroupWiseAccontCommander : BaseAccountCommnader, IStatusCommander
    {

        #region Public methods

        public void SetAccountsOnline()
        {
            var group = GwtalkProfile.Instance.Profile.GwList.FirstOrDefault();

            if (group == null)
            {
                return;
            }

            if (this.CanEnableAccount() && group.Enabled)
            {
                MainViewModel.Instance.GroupWiseGod.SetOnline();
            }
        }

        public void SetAccountsOffline()
        {
            MainViewModel.Instance.GroupWiseGod.SetOffline();
        }

        public void ReconnectAccounts()
        {
            this.SetAccountsOffline();
            if (this.CanEnableAccount())
            {
                MainViewModel.Instance.GroupWiseGod.Reconnect();
            }
        }

        public void CorrelateAccounts()
        {
            throw new InvalidOperationException("GroupWise doesn't need correlating!");
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            if (this.CanEnableAccount())
            {
                MainViewModel.Instance.GroupWiseGod.SetStatus(status);
            }
        }

        public void RemoveOldAccounts()
        {
            throw new InvalidOperationException("GroupWise doesn't need old removing!");
        }

        #endregion
    }
}
