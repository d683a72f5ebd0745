using NLog;
using ElleLia.Common;
using ElleLia.Enums;
using GarviDex.Common;
using SkyLock;

namespace GUI.Accounts.Commanders
{
    public class XmppAccountCommander : AbstractLibPurpleAccountCommander
    {

        protected override Logger RLogger
        {
            get { return NLog.LogManager.GetCurrentClassLogger(); }
        }

        protected override string LicenseFeature
        {
            get { return AllowedFeature.RXmppAccounts; }
        }

        protected override void BootstrapAccounts()
        {
            var account = Profile.GetXmpp();
            if (account != null && account.Enabled)
            {
                EnableAccounts(account, 1);
            }
        }

        protected override void ReconnectAll()
        {
            Provider.DisableaccountByProtocol(Protocol);
            BootstrapAccounts();
        }

        protected override void ChangeStatus(EnuBuddyStatus status)
        {
            var xmppAccount = Provider.GetXmppAccount();
            if (xmppAccount != null)
            {
                xmppAccount.Status = status;
                xmppAccount.NeedReconnect = !(status == EnuBuddyStatus.OFFLINE);
            }
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return ElleLia.Common.XmppDomainNames.IsBasicXmpp(accountDomain);
        }
    }
}
