using NLog;
using ElleLia.Common;
using ElleLia.Enums;
using SkyLock;

namespace GUI.Accounts.Commanders
{
    public class NovellAccountCommander : AbstractLibPurpleAccountCommander
    {

        protected override Logger RLogger
        {
            get { return NLog.LogManager.GetCurrentClassLogger(); }
        }

        protected override string LicenseFeature
        {
            get { return AllowedFeature.RNovellAccounts; }
        }

        protected override void BootstrapAccounts()
        {
            var account = Profile.GetNovell();

            if (account != null && account.Enabled)
            {
                EnableAccounts(account, 1);
            }
        }

        protected override void ReconnectAll()
        {
            Provider.DisableNovell();
            BootstrapAccounts();
        }

        protected override void ChangeStatus(EnuBuddyStatus status)
        {
            var novellAccount = Provider.GetNovellAccount();
            if (novellAccount != null)
            {
                novellAccount.Status = status;
                novellAccount.NeedReconnect = !(status == EnuBuddyStatus.OFFLINE);
            }
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return XmppDomainNames.IsNovell(accountDomain);
        }
    }
}
