using System.ComponentModel;
using GUI.WPF.Licensing;
using MsExchangeDriver;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    internal class MsExchangeCheckThread : EmailAccountCheckThread
    {
        static MsExchangeCheckThread()
        {
            LicenseManager.Validate(typeof(MsExchangeCheckThread));
        }

        public MsExchangeCheckThread(Model.AccountCommunicationCheck account, System.Net.WebProxy proxy)
            : base(account, proxy)
        {
            _failMsg = Locale.Localization.GetString("CommunicationCheckStateDescr.MsExchangeSearch");
        }

        protected override void CheckAccountConnection()
        {
            if (ExchangeManager.Instance == null)
            {
                SendFailEvent(Locale.Localization.GetString("MsExchangeSearch.CantGetConnection"));
            }
            else if (ExchangeManager.Instance.Connected)
            {
                SendSuccessEvent(Locale.Localization.GetString("CommunicationCheckStateDescr.ConnectOk"));
            }
            else if (ExchangeManager.Instance.IsSetOffline)
            {
                SendFailEvent(Locale.Localization.GetString("MsExchangeSearch.SetOffline"));
            }
            else
            {
                SendFailEvent(Locale.Localization.GetString("MsExchangeSearch.NotConnected"));
            }
        }
    }
}
