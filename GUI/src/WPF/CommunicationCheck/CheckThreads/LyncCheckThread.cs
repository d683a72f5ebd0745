using System;
using System.ComponentModel;
using System.Linq;
using CommunicationProviders;
using GUI.WPF.CommunicationCheck.Model;
using GUI.WPF.Licensing;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class LyncCheckThread : BaseCheckThread
    {
        static LyncCheckThread()
        {
            LicenseManager.Validate(typeof(LyncCheckThread));
        }

        public LyncCheckThread(AccountCommunicationCheck account)
            : base(account)
        {
            ThreadRunning = false;
        }

        protected override void Execute()
        {
            var lyncAccount = ProviderFactory.LyncProvider.GetListAccounts()
                .FirstOrDefault(a => string.Equals(a.AuthName, _account.UserId, StringComparison.CurrentCultureIgnoreCase));
            bool connected = lyncAccount != null && lyncAccount.IsConnected;
            SetSingleState(Locale.Localization.GetString("CommunicationCheckStateDescr.ConnectState"),
                Locale.Localization.GetString(connected ? "CommunicationCheckStateDescr.ConnectOk" : "CommunicationCheckStateDescr.LyncNotConnected"),
                connected ? CommunicationCheckStatus.OK : CommunicationCheckStatus.FAIL);
        }
    }
}
