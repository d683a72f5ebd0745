/*
 * Checks a Salesforce account by pinging through the controller already held on the account,
 * rather than opening a new session. A missing or disconnected controller fails at once; otherwise
 * the ping result chooses the success or fail path. Both paths append one state to a list kept for
 * the thread's lifetime, assign that list to the account, clear ThreadRunning and raise
 * completion.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using GUI.WPF.Licensing;
using GUI.WPF.CommunicationCheck.Model;
using SalesForceAPI;
using SalesForceAPI.EventArguments;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class SalesForceCheckThread : BaseCheckThread
    {
        #region Variables
        /// <summary>
        /// The list is created once in the constructor and appended to, so each report adds to this
        /// thread's earlier entries instead of replacing them.
        /// </summary>
        private readonly List<CommunicationCheckState> _accountStateList;
        //Salesforce controller link
        private SalesForceControllerImpl _sfController;
        private readonly IWebProxy _proxy;
        #endregion

        #region Consructor
        static SalesForceCheckThread()
        {
            LicenseManager.Validate(typeof(SalesForceCheckThread));
        }

        public SalesForceCheckThread(AccountCommunicationCheck account, WebProxy proxy)
            : base(account)
        {
            _accountStateList = new List<CommunicationCheckState>();
            _proxy = proxy;
            ThreadRunning = false;
        }
        #endregion

        #region Overrides
        protected override void Execute()
        {
            CheckSFConnection();
        }
        #endregion

        #region Private methods
        private void CheckSFConnection()
        {
            // A null controller and a disconnected one both lead to the not-connected failure
            // below. The early return keeps a ping result from also sending that failure.
            if (_account.SFController != null && _account.SFController.Connected)
            {
                string errorMsg;
                if (!_account.SFController.Ping(out errorMsg))
                {
                    // An empty ping error falls back to a localized generic ping message; a null
                    // one is passed through unchanged.
                    SendFailEvent(errorMsg == string.Empty ? Locale.Localization.GetString("CommunicationCheckStateDescr.SalesForcePingError") : errorMsg);
                }
                else
                {
                    SendSuccessEvent();
                }
                return;
            }
            SendFailEvent(Locale.Localization.GetString("CommunicationCheckStateDescr.NotConnectedSalesForce"));
        }

        private void UnSubscribeEvents()
        {
            if (_sfController != null)
            {
                _sfController.ConnectEvent -= SalesForcePasswordCheckEvent;
            }
        }

        private void SendFailEvent(string errorMessage)
        {
            CommunicationCheckState accountState = new CommunicationCheckState();
            accountState.SetState(Locale.Localization.GetString("CommunicationCheckStateDescr.SalesForceCheck"), errorMessage, CommunicationCheckStatus.FAIL);
            _accountStateList.Add(accountState);
            _account.State = _accountStateList;
            ThreadRunning = false;
            SendCompletedEvent();
        }
        private void SendSuccessEvent()
        {
            CommunicationCheckState accountState = new CommunicationCheckState();
            accountState.SetState(Locale.Localization.GetString("CommunicationCheckStateDescr.SalesForceServerConn"), Locale.Localization.GetString("CommunicationCheckStateDescr.SalesForceOk"), CommunicationCheckStatus.OK);
            _accountStateList.Add(accountState);
            _account.State = _accountStateList;
            ThreadRunning = false;
            SendCompletedEvent();
        }

        /// <summary>
        /// Detaches first, then picks the message: the server's LoginResult when it is non-empty,
        /// otherwise a generic connection-failed text. That message is used only when the
        /// controller is not connected.
        /// </summary>
        private void SalesForcePasswordCheckEvent(object sender, SalesForceConnectEventArgs e)
        {
            UnSubscribeEvents();
            string errorMsg = string.IsNullOrEmpty(e.LoginResult) ? Locale.Localization.GetString("CommunicationCheckStateDescr.SalesForceConnectionFailed") : e.LoginResult;
            if (e.Connected)
            {
                SendSuccessEvent();
            }
            else
            {
                SendFailEvent(errorMsg);
            }
        }

        /// <summary>
        /// Any previous controller is disposed before a new one is created. The handler is
        /// subscribed before Login so that a quick ConnectEvent is handled.
        /// </summary>
        private void CheckUsernameAndPassword()
        {
            if (_sfController != null)
            {
                _sfController.Dispose();
            }
            _sfController = new SalesForceControllerImpl();
            _sfController.ConnectEvent += SalesForcePasswordCheckEvent;
            _sfController.Login(_account.UserId, _account.Password, _account.SecurityToken, _proxy);
        }
        #endregion
    }
}
