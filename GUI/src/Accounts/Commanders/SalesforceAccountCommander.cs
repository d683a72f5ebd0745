/*
 * Forwards account status commands to the SalesForceGod object on the shared MainViewModel
 * instance. Going online, reconnecting and explicit status changes happen only when
 * CanEnableAccount allows it, while going invisible is unconditional. Correlating and removing old
 * accounts are refused with InvalidOperationException.
 */
using ElleLia.Abstract;
using ElleLia.Enums;
using System;

namespace GUI.Accounts.Commanders
{
    public class SalesforceAccountCommander : BaseAccountCommnader, IStatusCommander
    {
        #region IAccountCommader Members

        public void SetAccountsOnline()
        {
            if (CanEnableAccount())
            {
                WPF.ViewModel.MainViewModel.Instance.SalesForceGod.SetStatus(EnuBuddyStatus.ONLINE);
            }
        }

        public void SetAccountsOffline()
        {
            WPF.ViewModel.MainViewModel.Instance.SalesForceGod.SetStatus(EnuBuddyStatus.INVISIBLE);
        }

        public void ReconnectAccounts()
        {
            // Going invisible runs before the CanEnableAccount check, so a reconnect that is not
            // allowed still leaves the account invisible.
            SetAccountsOffline();
            if (CanEnableAccount())
            {
                WPF.ViewModel.MainViewModel.Instance.SalesForceGod.Reconnect();
            }
        }

        public void CorrelateAccounts()
        { 
            throw new InvalidOperationException("SalesForce_CorrelateNotAvilableHere");
        }

        /// <summary>
        /// Any status value is passed through unchanged, unlike the Twitter commander, which
        /// handles only ONLINE and INVISIBLE.
        /// </summary>
        public void SetStatus(EnuBuddyStatus status)
        {
            if (CanEnableAccount())
            {
                WPF.ViewModel.MainViewModel.Instance.SalesForceGod.SetStatus(status);
            }
        }

        public void RemoveOldAccounts()
        {
            throw new InvalidOperationException("!- IMPPresenceChanger.InvalidForSalesForce");
        }

        #endregion
    }
}
