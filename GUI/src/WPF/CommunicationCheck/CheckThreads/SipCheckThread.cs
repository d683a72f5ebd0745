using System.ComponentModel;
using CommunicationProviders;
using GUI.WPF.CommunicationCheck.Model;
using GUI.WPF.Licensing;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class SipCheckThread : BaseCheckThread
    {
        static SipCheckThread()
        {
            LicenseManager.Validate(typeof(SipCheckThread));
        }

        public SipCheckThread(AccountCommunicationCheck account)
            : base(account)
        {
            ThreadRunning = false;
        }

        protected override void Execute()
        {
            var counterPath = ProviderFactory.CounterPath;
            bool connected = counterPath != null && counterPath.AccountIsConnected(_account.UserId, _account.Host);
            SetSingleState(Locale.Localization.GetString("CommunicationCheckStateDescr.ConnectState"),
                Locale.Localization.GetString(connected ? "CommunicationCheckStateDescr.ConnectOk" : "CommunicationCheckStateDescr.SipNotRegistered"),
                connected ? CommunicationCheckStatus.OK : CommunicationCheckStatus.FAIL);
        }
    }
}
