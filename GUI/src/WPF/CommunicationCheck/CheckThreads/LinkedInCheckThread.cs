/*
 * Checks a LinkedIn account by validating its stored access token with the validator registered
 * for LinkedIn. The token is checked only when the base class reports the account as valid. The
 * result is recorded as one state entry, and completion is raised.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ElleLia.SocialMedia;
using GUI.WPF.Licensing;
using GUI.WPF.CommunicationCheck.Model;
using PelnoTro.SocialMedia.Infrastructure;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class LinkedInCheckThread : BaseCheckThread
    {
        #region Constants
        /// <summary>
        /// This caps the error text shown: a 200-character validator message is cut to its first
        /// 140 characters, while a shorter one is kept whole.
        /// </summary>
        private const int RMaxErrorMessageLength = 140;
        #endregion

        #region Constructor
        static LinkedInCheckThread()
        {
            LicenseManager.Validate(typeof(LinkedInCheckThread));
        }

        public LinkedInCheckThread(AccountCommunicationCheck account)
            : base(account)
        { }
        #endregion

        #region Override methods

        #region Execute
        protected override void Execute()
        {
            string errorMessage = string.Empty;
            CommunicationCheckStatus status = CommunicationCheckStatus.FAIL;
            // When IsKomnicatorAccountValid is false, no token check runs and a localized message
            // explains the failure.
            if (IsKomnicatorAccountValid)
            {
                // The validator is looked up by network key on every run rather than held by the
                // thread.
                IOAuthTokenValidator validator = SocialManagerFactory.GetValidator(Constants.Network.RLinkedInKey);
                if (validator.Validate(_account.AccessToken))
                {
                    status = CommunicationCheckStatus.OK;
                }
                else
                {
                    int length = validator.LastErrorDescription.Length;
                    errorMessage = (length > RMaxErrorMessageLength) ?
                                    validator.LastErrorDescription.Substring(0, RMaxErrorMessageLength)
                                    : validator.LastErrorDescription;
                }
            }
            else
            {
                errorMessage = Locale.Localization.GetString("CommunicationCheckStateDescr.LinkedInCheck");
            }
            string title = Locale.Localization.GetString("CommunicationCheckStateDescr.LinkedInServerConn");
            SendChangeEvent(title, errorMessage, status);
        }

        /// <summary>
        /// A fresh single-entry list replaces any earlier states on the account; ThreadRunning is
        /// cleared before completion is raised.
        /// </summary>
        private void SendChangeEvent(string title, string description, CommunicationCheckStatus status)
        {
            CommunicationCheckState accountState = new CommunicationCheckState();
            accountState.SetState(title, description, status);
            List<CommunicationCheckState> accountStateList = new List<CommunicationCheckState>() { accountState };
            _account.State = accountStateList;
            ThreadRunning = false;
            SendCompletedEvent();
        }
        #endregion
        #endregion
    }
}
