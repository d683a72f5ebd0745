/*
 * Reports the GwTalk service state for an account as one state entry, without a network call of
 * its own. It reads the validity flag of the shared GwTalk profile and, on failure, takes the
 * service error text from the global statistics. An empty user id short-circuits with its own
 * title and message. Each path replaces the account's state list and raises completion once.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Net;
using GUI.WPF.Licensing;
using GUI.WPF.CommunicationCheck.Model;
using GUI.Infrastructure;
using NLog;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class GwTalkCheckThread : BaseCheckThread
    {
        #region Variables
        private static readonly NLog.Logger RLogger;
        private readonly System.Net.WebProxy _proxy;
        #endregion

        #region Consructor
        /// <summary>
        /// Validates the license once before first use, then creates the shared class logger.
        /// </summary>
        static GwTalkCheckThread()
        {
            LicenseManager.Validate(typeof(GwTalkCheckThread));
            RLogger = LogManager.GetCurrentClassLogger();
        }

        public GwTalkCheckThread(AccountCommunicationCheck account, WebProxy proxy)
            : base(account)
        {
            _proxy = proxy;
            ThreadRunning = false;
        }
        #endregion
        #region Execute

        protected override void Execute()
        {
            string errorMessage = string.Empty;
            CommunicationCheckStatus status = CommunicationCheckStatus.FAIL;
            // Status starts as FAIL, so the empty-user-id path and an invalid profile both report
            // failure; only a valid profile flips it to OK.
            if (string.IsNullOrEmpty(_account.UserId))
            {
                SendChangeEvent(Locale.Localization.GetString("CommunicationCheckStateDescr.GwTalkServerStart"),
                    Locale.Localization.GetString("CommunicationCheckStateDescr.GwTalkUserIdIsEmpty"),
                    status);
                return;
            }
            if (GUI.Infrastructure.GwtalkProfile.Instance.IsKomnicatorAccountValid)
            {
                status = CommunicationCheckStatus.OK;
            }
            else
            {
                errorMessage = GUI.Infrastructure.SystemStatistic.Statistican.ServiceError;
            }
            SendChangeEvent(Locale.Localization.GetString("CommunicationCheckStateDescr.GwTalkServer"),
                    errorMessage,
                    status);
        }

        /// <summary>
        /// Builds a fresh single-entry list, so any earlier states on the account are replaced
        /// rather than appended. ThreadRunning is cleared before completion is raised.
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
    }
}
