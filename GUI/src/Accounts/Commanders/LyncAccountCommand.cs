using ElleLia.Common;
using ElleLia.Enums;
using GarviDex.Common;
using GarviDex.Objects;
using SkyLock;
using GUI.Infrastructure;
using GUI.WPF.ViewModel;
using ElleLia.Abstract;
using CommunicationProviders.Providers.Lync;

namespace GUI.Accounts.Commanders
{
    public class LyncAccountCommand : IStatusCommander
    {
        #region Fields

        private bool skylockLync;

        #endregion

        #region Properties

        private TorbeLioIM masterProfile;
        public TorbeLioIM MasterProfile
        {
            get
            {
                if (masterProfile == null && GwtalkProfile.Instance.Profile.IM.Lyncs.Count > 0)
                {
                    masterProfile = GwtalkProfile.Instance.Profile.IM.Lyncs[0];
                }
                return masterProfile;
            }
        }

        #endregion

        #region IStatusCommander Members

        public void SetAccountsOnline()
        {
            skylockLync = LicenseManager.IsAllowed(AllowedFeature.RLyncAccounts);

            if (skylockLync && MasterProfile != null && MasterProfile.Enabled)
            {
                LyncAccount account = LyncProvider.GetInstance.CreateLyncAccount(LyncAccountType.Lync);

                if (account.Connected == false)
                {
                    account.Login();
                }
            }

        }

        public void SetAccountsOffline()
        {
            LyncAccount account = LyncProvider.GetInstance.GetLyncAccountByType(LyncAccountType.Lync);

            if (account != null)
                account.Disable();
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
