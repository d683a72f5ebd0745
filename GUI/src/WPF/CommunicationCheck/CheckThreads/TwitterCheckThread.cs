using System.ComponentModel;
using GUI.WPF.CommunicationCheck.Model;
using ElleLia.SocialMedia;
using GUI.WPF.Licensing;
using PelnoTro.SocialMedia.Infrastructure;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class TwitterCheckThread : BaseCheckThread
    {
        static TwitterCheckThread()
        {
            LicenseManager.Validate(typeof(TwitterCheckThread));
        }

        public TwitterCheckThread(AccountCommunicationCheck account)
            : base(account)
        { }

        protected override void Execute()
        {
            string errorMessage = string.Empty;
            CommunicationCheckStatus status = CommunicationCheckStatus.FAIL;
            IOAuthTokenValidator validator = SocialManagerFactory.GetValidator(Constants.Network.RTwitterKey);
            if (validator.Validate(_account.AccessToken))
            {
                status = CommunicationCheckStatus.OK;
            }
            else
            {
                errorMessage = validator.LastErrorDescription;
            }
            SetSingleState(Locale.Localization.GetString("CommunicationCheckStateDescr.TwitterServerConn"), errorMessage, status);
        }
    }
}
