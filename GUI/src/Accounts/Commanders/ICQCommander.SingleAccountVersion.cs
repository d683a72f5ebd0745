using CommunicationProviders.Providers.LibPurple;
using NLog;
using ElleLia.Enums;

namespace GUI.Accounts.Commanders
{
    public class ICQCommander : AbstractLibPurpleAccountCommander
    {
        protected override Logger RLogger
        {
            get { return NLog.LogManager.GetCurrentClassLogger(); }
        }

        protected override void BootstrapAccounts()
        {
            var account = Profile.GetICQ();

            if (account != null && account.Enabled)
            {
                GarviDex.Objects.TorbeLioIM tempIm = new GarviDex.Objects.TorbeLioIM();
                tempIm.UserID = account.UserID;
                tempIm.Password = account.Password;
                tempIm.Enabled = account.Enabled;
                tempIm.Host = GarviDex.Common.XmppDomainNames.ICQ;
                tempIm.Port = account.Port;

                EnableAccounts(tempIm, 1);
            }
        }

        protected override string LicenseFeature
        {
            get { return SkyLock.AllowedFeature.RICQAccounts; }
        }

        protected override EnumLibPurpleProtocol Protocol
        {
            get
            {
                return EnumLibPurpleProtocol.ICQ;
            }
        }

        protected override void ReconnectAll()
        {
            Provider.DisableaccountByProtocol(Protocol);
            BootstrapAccounts();
        }

        protected override void ChangeStatus(EnuBuddyStatus status)
        {
            var ICQAccount = Provider.GetICQAccount();
            if (ICQAccount != null)
            {
                ICQAccount.Status = status;
                ICQAccount.NeedReconnect = !(status == EnuBuddyStatus.OFFLINE);
            }
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return GarviDex.Common.XmppDomainNames.IsICQ(accountDomain);
        }
    }
}
