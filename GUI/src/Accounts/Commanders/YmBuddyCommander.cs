using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.Common;
using GarviDex.Common;

namespace GUI.Accounts.Commanders
{
    public class YmBuddyCommander : IStatusCommander
    {
        #region IStatusCommander Members

        public void SetAccountsOnline()
        {
        }

        public void SetAccountsOffline()
        {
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
    }
}
