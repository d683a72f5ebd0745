using System.ComponentModel;
using System.Linq;
using GUI.WPF.CommunicationCheck.Model;
using GUI.WPF.Licensing;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class SkypeCheckThread : BaseCheckThread
    {
        static SkypeCheckThread()
        {
            LicenseManager.Validate(typeof(SkypeCheckThread));
        }

        public SkypeCheckThread(AccountCommunicationCheck account)
            : base(account)
        {
            ThreadRunning = false;
        }

        protected override void Execute()
        {
            var skypeAccount = _account.Skype == null ? null : _account.Skype.GetListAccounts.FirstOrDefault(a => a.AuthName == _account.UserId);
            bool connected = skypeAccount != null && skypeAccount.IsConnected;
            SetSingleState(Locale.Localization.GetString("CommunicationCheckStateDescr.ConnectState"),
                Locale.Localization.GetString(connected ? "CommunicationCheckStateDescr.ConnectOk" : "CommunicationCheckStateDescr.SkypeNotConnected"),
                connected ? CommunicationCheckStatus.OK : CommunicationCheckStatus.FAIL);
        }
    }
}
