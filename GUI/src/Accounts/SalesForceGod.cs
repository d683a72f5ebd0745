/*
 * Manages one SalesForce connection through an ISalesForceController that starts as a
 * NullSalesForceController and is replaced by SalesForceControllerImpl only when Init finds an
 * enabled first SalesForce profile. ChangeSalesForceStatus and SetStatus map ONLINE to Login and
 * OFFLINE to Logout. Login results come back through the controller's ConnectEvent and are
 * forwarded to OnStatusChanged. RecreateSalesForce disposes the controller and runs Init again.
 */
using System;
using System.Linq;
using GUI.Infrastructure;
using GUI.WPF.VisualLog;
using SalesForceAPI;
using SalesForceAPI.EventArguments;
using ElleLia.Common;
using ElleLia.Enums;
using GarviDex.Common;
using GarviDex.Objects;

namespace GUI.Accounts
{
    public class SalesForceGod : IDisposable
    {
        #region Events 

        /// <summary>
        /// The empty default delegate lets this be raised without a null check when nobody has
        /// subscribed.
        /// </summary>
        public event EventHandler<EventArgs<string>> OnStatusChanged = delegate { };

        #endregion 

        #region Private fields

        private static readonly NLog.Logger RLogger = NLog.LogManager.GetCurrentClassLogger();
        private static readonly IVisualLogger RVisualLogger = VisualLoggerFactory.GetLogger();

        /// <summary>
        /// The type check against NullSalesForceController is how this class tells whether
        /// SalesForce is active.
        /// </summary>
        private ISalesForceController _salesForceController;

        #endregion 

        #region Properties 

        public bool IsConnected
        {
            get { return _salesForceController.Connected; }
        }

        public ISalesForceController CurrentController
        {
            get
            {
                return _salesForceController;
            }
        }

        #endregion 

        #region Constructor

        public SalesForceGod()
        {
            _salesForceController = new NullSalesForceController();
        }

        #endregion 

        #region Public methods

        /// <summary>
        /// Acts only while the placeholder is in place, so repeated calls neither create a second
        /// controller nor subscribe the handler twice; the handler is attached before Login so the
        /// first result is reported.
        /// </summary>
        public void Init()
        {
            var profile = GwtalkProfile.Instance.Profile.SalesForceList.FirstOrDefault();
            if (profile != null && _salesForceController is NullSalesForceController && profile.Enabled)
            {
                _salesForceController = new SalesForceControllerImpl();
                _salesForceController.ConnectEvent += SalesForceConnectEvent;
                Login();
            }
        }

        /// <summary>
        /// Does nothing while the placeholder is active; AWAY and any other unlisted status throw
        /// InvalidOperationException, which the catch only logs, so callers never see it.
        /// </summary>
        public void ChangeSalesForceStatus(EnuBuddyStatus bsNewStatus)
        {
            if (!(_salesForceController is NullSalesForceController))
            {
                try
                {
                    switch (bsNewStatus)
                    {
                        case EnuBuddyStatus.ONLINE:
                            Login();
                            break;
                        case EnuBuddyStatus.AWAY:
                            throw new InvalidOperationException();
                        case EnuBuddyStatus.OFFLINE:
                            Logout();
                            break;
                        default:
                            throw new InvalidOperationException();
                    }
                }
                catch (Exception ex)
                {
                    RLogger.Error(ex);

                }
            }
        }

        public void Login()
        {
            // Returns early when already connected or when the profile does not allow enabling
            // accounts; a missing or disabled first profile also stops the login.
            if (IsConnected || !CanLogin())
                return;

            var profile = GwtalkProfile.Instance.Profile.SalesForceList.FirstOrDefault();
            if (profile != null && profile.Enabled)
            {
                var webProxy = ApplicationProxy.CreateProxy(GwtalkProfile.Instance.Profile.Proxy);
                _salesForceController.Login(profile.UserID, profile.Password,
                    profile.SecurityToken, webProxy);
            }
        }

        private static bool CanLogin()
        {
            return GwtalkProfile.Instance.CanEnableAccounts;
        }

        /// <summary>
        /// Shows the login result in the visual log, then passes the same text to OnStatusChanged
        /// subscribers.
        /// </summary>
        private void SalesForceConnectEvent(object sender, SalesForceConnectEventArgs e)
        {
            RVisualLogger.Log(e.LoginResult);

            OnStatusChanged(this, new EventArgs<string>(e.LoginResult));
        }

        public void Dispose()
        {
            _salesForceController?.Dispose();
        }

        public void Logout()
        {
            if (IsConnected)
                _salesForceController.Logout();
        }

        /// <summary>
        /// Unlike Login, checks neither IsConnected nor whether a profile is enabled.
        /// </summary>
        public void Relogin()
        {
            if (CanLogin())
            {
                _salesForceController.Relogin();
            }
        }

        /// <summary>
        /// Logs out, then calls Relogin only if the first profile exists and is enabled; exceptions
        /// are logged, not propagated.
        /// </summary>
        public void Reconnect()
        {
            try
            {
                Logout();
                if (GwtalkProfile.Instance.Profile.SalesForceList.FirstOrDefault() != null &&
                    GwtalkProfile.Instance.Profile.SalesForceList.FirstOrDefault().Enabled)
                {
                    Relogin();
                }
            }
            catch (Exception exception)
            {
                RLogger.Error(exception);
            }
        }

        /// <summary>
        /// Restoring the placeholder lets Init's check pass, so it builds a fresh controller from
        /// the current profile.
        /// </summary>
        public void RecreateSalesForce()
        {
            if (_salesForceController != null)
            {
                _salesForceController.Dispose();
                _salesForceController = new NullSalesForceController();
            }
            Init();
        }

        /// <summary>
        /// Unlike ChangeSalesForceStatus, this skips the placeholder check and ignores statuses
        /// other than ONLINE and OFFLINE.
        /// </summary>
        public void SetStatus(EnuBuddyStatus imStatus)
        {
            switch (imStatus)
            {
                case EnuBuddyStatus.ONLINE:
                    Login();
                    break;
                case EnuBuddyStatus.OFFLINE:
                    Logout();
                    break;
            }
        }

        #endregion 
    }
}
