using NLog;
using ElleLia.Common;
using ElleLia.Enums;
using SkyLock;

namespace GUI.Accounts.Commanders
{
    public class GroupWiseAccontCommander : AbstractLibPurpleAccountCommander
    {

        protected override Logger RLogger
        {
            get { return NLog.LogManager.GetCurrentClassLogger(); }
        }

        protected override string LicenseFeature
        {
            get { return AllowedFeature.RGroupwiseAccounts; }
        }

        protected override void BootstrapAccounts()
        {
            var account = Profile.GetGroupWise();

            if (account != null && account.Enabled)
            {
                EnableAccounts(account, 1);
            }
        }

        protected override void ReconnectAll()
        {
            Provider.DisableGroupWise();
            BootstrapAccounts();
        }

        protected override void ChangeStatus(EnuBuddyStatus status)
        {
            var groupwiseAccount = Provider.GetGroupWiseAccount();
            if (groupwiseAccount != null)
            {
                groupwiseAccount.Status = status;
                groupwiseAccount.NeedReconnect = !(status == EnuBuddyStatus.OFFLINE);
            }
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return XmppDomainNames.IsGroupWise(accountDomain);
        }
    }
}
