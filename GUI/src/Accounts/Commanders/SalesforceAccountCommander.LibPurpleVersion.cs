using GUI.WPF.ViewModel;
using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.Providers;
using CommunicationProviders.Providers.LibPurple;
using GUI.Infrastructure;
using NLog;
using ElleLia.Common;
using CommunicationProviders;
using Microsoft.Win32;
using GarviDex.Objects;
using System.Windows;
using SkyLock;

namespace GUI.Accounts.Commanders
{
    public class SalesforceAccountCommander : AbstractLibPurpleAccountCommander
    {

        protected override Logger RLogger
        {
            get { return NLog.LogManager.GetCurrentClassLogger(); }
        }

        protected override string LicenseFeature
        {
            get { return AllowedFeature.RSalesforceAccounts; }
        }

        protected override void BootstrapAccounts()
        {
            var account = Profile.GetSalesforce();

            if (account != null && account.Enabled)
            {
                EnableAccounts(account, 1);
            }
        }

        protected override void ReconnectAll()
        {
            Provider.DisableSalesForce();
            BootstrapAccounts();
        }

        protected override void ChangeStatus(EnuBuddyStatus status)
        {
            var salesforceAccount = Provider.GetSalesForceAccount();
            if (salesforceAccount != null)
            {
                salesforceAccount.Status = status;
                salesforceAccount.NeedReconnect = !(status == EnuBuddyStatus.OFFLINE);
            }
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return XmppDomainNames.IsSalesforce(accountDomain);
        }
    }
}
