using NLog;
using ElleLia.Common;
using ElleLia.Enums;
using GarviDex.Common;
using SkyLock;


namespace GUI.Accounts.Commanders
{
    public class GoogleTalkAccountCommander : AbstractLibPurpleAccountCommander
    {
        #region Properties

        protected override Logger RLogger
        {
            get { return NLog.LogManager.GetCurrentClassLogger(); }
        }

        protected override string LicenseFeature
        {
            get { return AllowedFeature.RGoogleTalkAccounts; }
        }

        #endregion

        #region Methods

        protected override void BootstrapAccounts()
        {
            var account = Profile.GetGoogleTalk();

            if (account != null && account.Enabled)
            {
                EnableAccounts(account, 1);
            }
        }

        protected override void ReconnectAll()
        {
            Provider.DisableGoogleTalk();
            BootstrapAccounts();
        }

        protected override void ChangeStatus(EnuBuddyStatus imStatus)
        {
            var googleTalkAccount = Provider.GetGoogleTalkAccount();

            if (googleTalkAccount != null)
            {
                googleTalkAccount.Status = imStatus;
                googleTalkAccount.NeedReconnect = imStatus != EnuBuddyStatus.OFFLINE;
            }
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return ElleLia.Common.XmppDomainNames.IsGoogleTalk(accountDomain);
        }
        #endregion
    }
}
