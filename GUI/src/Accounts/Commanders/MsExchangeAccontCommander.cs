namespace GUI.Accounts.Commanders
{
    using System;

    using GUI.WPF.ViewModel;

    using ElleLia.Abstract;
    using ElleLia.Enums;

    public class MsExchangeAccontCommander : BaseAccountCommnader, IStatusCommander
    {

        #region Public methods

        public void SetAccountsOnline()
        {
            if (CanEnableAccount())
            {
                MainViewModel.Instance.MsExchangeGod.SetOnline();
            }
        }

        public void SetAccountsOffline()
        {
            MainViewModel.Instance.MsExchangeGod.SetOffline();
        }

        public void ReconnectAccounts()
        {
            SetAccountsOffline();
            if (CanEnableAccount())
            {
                MainViewModel.Instance.MsExchangeGod.Reconnect();
            }
        }

        public void CorrelateAccounts()
        {
            throw new InvalidOperationException("MsExchange doesn't need correlating!");
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            if (CanEnableAccount())
            {
                MainViewModel.Instance.MsExchangeGod.SetStatus(status);
            }
        }

        public void RemoveOldAccounts()
        {
            throw new InvalidOperationException("MsExchange doesn't need old removing!");
        }

        #endregion
    }
}
