/*
 * Checks a GroupWise account through the shared GroupWise manager. If the manager is connected, it
 * starts a ping. If the manager is disconnected and not set offline, it logs in with the account's
 * own settings through a fresh controller. In both cases the calling thread then polls a
 * received-result flag until a completion handler sets it or the wait times out. Results go out
 * through the base class's fail and completed events. Handlers are detached once a result arrives
 * or time runs out.
 */
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using GUI.WPF.Licensing;
using ElleLia.EventArguments;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    internal class GroupWiseCheckThread : EmailAccountCheckThread
    {
        #region Variables
        //Protocol controller.
        private GWConnect2.GWController _controller;
        #endregion

        #region Constructor
        static GroupWiseCheckThread()
        {
            LicenseManager.Validate(typeof(GroupWiseCheckThread));
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="account">Account to check.</param>
        public GroupWiseCheckThread(Model.AccountCommunicationCheck account, System.Net.WebProxy proxy)
            : base(account, proxy)
        {
            // _failMsg is later reused as the title of the OK state recorded after a successful
            // login.
            _failMsg = Locale.Localization.GetString("CommunicationCheckStateDescr.GroupWiseSearch");
        }
        #endregion

        #region Override methods
        #region Check Account Connect
        protected override void CheckAccountConnection()
        {
            if (GWConnect2.GWManager.Instance != null)
            {
                if (GWConnect2.GWManager.Instance.Connected)
                {
                    // The handler is attached before the ping starts so that a completion raised
                    // during StartGroupWisePing is not missed. If the ping cannot start, the
                    // handler is removed again so it cannot fire later.
                    GWConnect2.GWManager.Instance.AccountCheckCompleted += GWCheckCompletedEvent;
                    if (!GWConnect2.GWManager.Instance.StartGroupWisePing())
                    {
                        GWConnect2.GWManager.Instance.AccountCheckCompleted -= GWCheckCompletedEvent;
                        SendFailEvent(Locale.Localization.GetString("GroupWiseSearch.CantStartPing"));
                    }
                    else
                    {
                        WaitForCheckResult();
                    }
                }
                else
                {
                    // When the manager is disconnected, the account's credentials are tried
                    // directly. If the manager is flagged offline, failure is reported without a
                    // login attempt.
                    if (!GWConnect2.GWManager.Instance.IsSetOffline)
                    {
                        CheckUsernameAndPassword();
                        WaitForCheckResult();
                    }
                    else
                    {
                        SendFailEvent(Locale.Localization.GetString("GroupWiseSearch.SetOffline"));
                    }
                }
            }

            else if (GWConnect2.GWManager.Instance == null)
            {
                SendFailEvent(Locale.Localization.GetString("GroupWiseSearch.CantGetConnection"));
            }
        }

        /// <summary>
        /// Detaches from the manager first, so this thread receives no further manager completions,
        /// and then forwards the result to the base handler.
        /// </summary>
        private void GWCheckCompletedEvent(object sender, EmailConnectEventArgs e)
        {
            UnSubscribeEvents();
            AccountCheckCompletedEvent(sender, e);
        }

        private void UnSubscribeEvents()
        {
            if (GWConnect2.GWManager.Instance != null)
            {
                GWConnect2.GWManager.Instance.AccountCheckCompleted -= GWCheckCompletedEvent;
            }
        }

        /// <summary>
        /// Polls every 150 ms for at most 150 rounds, about 22.5 seconds, and returns as soon as
        /// _receivedPingResult is true. On round 151 it detaches both the manager and controller
        /// handlers and reports a timeout.
        /// </summary>
        private void WaitForCheckResult()
        {
            int i = 0;
            while (!_receivedPingResult)
            {
                i++;
                if (i > 150)
                {
                    UnSubscribeEvents();
                    if (_controller != null)
                    {
                        _controller.AccountCheckCompleted -= AccountPasswordCheckCompletedEvent;
                    }
                    SendFailEvent(Locale.Localization.GetString("GroupWiseSearch.TimeIsOver"));
                    return;
                }
                Thread.Sleep(150);
            }
        }

        /// <summary>
        /// Any earlier controller is disposed, so only one login attempt is wired to this thread.
        /// The handler is attached before Login so that a fast reply is caught.
        /// </summary>
        private void CheckUsernameAndPassword()
        {
            if (_controller != null)
            {
                _controller.Dispose();
            }
            GWConnect2.GWAccountParameters parameters = new GWConnect2.GWAccountParameters(
               _account.Host,
               _account.Port.ToString(CultureInfo.InvariantCulture),
               _account.UserId,
               _account.Password,
               _account.UseSsl,
               _account.Version,
               _proxy);
            _controller = new GWConnect2.GWController(parameters);
            _controller.AccountCheckCompleted += AccountPasswordCheckCompletedEvent;
            _controller.Login();
        }

        /// <summary>
        /// Sets the flag first, which ends WaitForCheckResult's loop. On success, the OK state is
        /// appended to the shared state list and assigned to the account. On failure, the server's
        /// LoginResult text replaces the generic incorrect-password message when it is present.
        /// </summary>
        protected void AccountPasswordCheckCompletedEvent(object sender, EmailConnectEventArgs e)
        {
            _receivedPingResult = true;
            if (e.Success)
            {
                Model.CommunicationCheckState accountState = new Model.CommunicationCheckState();
                accountState.SetState(_failMsg, Locale.Localization.GetString("GroupWiseSearch.PasswordCorrect"), Model.CommunicationCheckStatus.OK);
                _accountStateList.Add(accountState);
                _account.State = _accountStateList;
                SendCompletedEvent();
            }
            else
            {
                string errorMessage = Locale.Localization.GetString("GroupWiseSearch.IncorrectPassword");
                if (!string.IsNullOrEmpty(e.LoginResult) && !e.Success)
                {
                    errorMessage = e.LoginResult;
                }
                SendFailEvent(errorMessage);
            }
            UnSubscribeEvents();
        }
        #endregion
        #endregion
    }
}
