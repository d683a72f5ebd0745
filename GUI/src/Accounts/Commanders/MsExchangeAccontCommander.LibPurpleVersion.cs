using NLog;
using ElleLia.Common;
using ElleLia.Enums;
using SkyLock;

namespace GUI.Accounts.Commanders
{
    public class MsExchangeAccontCommander : AbstractLibPurpleAccountCommander
    {

        protected override Logger RLogger
        {
            get { return NLog.LogManager.GetCurrentClassLogger(); }
        }

        protected override string LicenseFeature
        {
            get { return AllowedFeature.RMsExchangeAccounts; }
        }

        protected override void BootstrapAccounts()
        {
            var account = Profile.GetMsExchange();

            if (account != null && account.Enabled)
            {
                EnableAccounts(account, 1);
            }
        }

        protected override void ReconnectAll()
        {
            Provider.DisableMsExchange();
            BootstrapAccounts();
        }

        protected override void ChangeStatus(EnuBuddyStatus status)
        {
            var MsExchangeAccount = Provider.GetMsExchangeAccount();
            if (MsExchangeAccount != null)
            {
                MsExchangeAccount.Status = status;
                MsExchangeAccount.NeedReconnect = !(status == EnuBuddyStatus.OFFLINE);
            }
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return XmppDomainNames.IsMsExchange(accountDomain);
        }
    }
}
