/*
 * Represents one user's session: it holds credentials and domain settings, and owns a Connector
 * that runs sign-in and a BuddyManager that loads contacts. Setting Enable is what starts or stops
 * the connection. The connector reports back through its ConnetctionState event, whose handler
 * updates State and Presence and forwards each change to LyncWorker. Contacts are requested only
 * after a Connected report. Presence and chat calls go through ApplicationData.REST and use links
 * from the server's application resource, so they need a completed sign-in first.
 */
using LyncWrapper.Args;
using LyncWrapper.Buddy;
using LyncWrapper.Enums;
using LyncWrapper.Interfaces;
using NLog;
using System;
using System.Linq;

namespace LyncWrapper.Account
{
    public class Account : IAccountInfo
    {
        private bool _enable;
        private Availability _presence;
        protected Connector _connector;
        private string _lastError;
        private string _domain;
        private DomainType _currentDomainType;
        private string _externalDomain;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        protected internal Account()
        {
            // The connector is created first, so its event is wired before anything can connect.
            // The Presence assignment below goes through the setter, so an Offline presence change
            // is already raised during construction.
            _connector = new Connector(this);
            _connector.ConnetctionState += Connector_ConnetctionStateChanged;
            BuddyManager = new BuddyManager(this);
            Presence = Availability.Offline;
        }

        /// <summary>
        /// Error reports are checked before the state. A ConnectionArgs built from a non-empty
        /// message or an exception always has State Disconnected, so it takes the first branch and
        /// its reason becomes the last error. A report with an empty message and no exception, as
        /// sent after a deliberate disconnect, falls to the last branch with an empty error.
        /// </summary>
        protected void Connector_ConnetctionStateChanged(object sender, ConnectionArgs e)
        {
            if (e.HasError)
            {
                if (e.ErrorException != null)
                {
                    RLogger.Log(LogLevel.Error, e.ErrorException);
                }

                NotifyDisconnected(e.Reason);
            }
            else if (e.State == ConnectionState.Connected)
            {
                NotifyConnceted();

                // LoadContacts does nothing unless IsConnected is true. NotifyConnceted sets State
                // to Connected just before, so this call must stay after it.
                BuddyManager.LoadContacts();
            }
            else
            {
                NotifyDisconnected();
            }
        }

        #region Properties

        public IApplicationData ApplicationData { get { return _connector.ApplicationData; } }

        public BuddyManager BuddyManager { get; protected set; }

        public string Domain
        {
            get { return _domain; }
            // Changing Domain or ExternalDomain resets CurrentDomainType to the first available
            // type, with Internal preferred. For example, setting only ExternalDomain selects
            // External, and setting Domain later switches it back to Internal.
            set
            {
                _domain = value;

                SetDefaultDomainType();
            }
        }

        public string UserId { get; set; }

        public string Password { get; set; }

        public bool IsLyncOnline { get; set; }

        public ConnectionState State { get; private set; }

        public Availability Presence
        {
            get { return _presence; }
            // Every assignment raises a presence change, even when the value is unchanged.
            // RefreshPresence and SetPresence compare before assigning so that they do not report
            // repeats; NotifyDisconnected does not compare.
            private set
            {
                _presence = value;
                NotifyPrecenseChanged(_presence);
            }
        }

        /// <summary>
        /// The result arrives asynchronously. An Offline answer is never applied here, because
        /// Presence becomes Offline only through NotifyDisconnected. Nothing is requested unless
        /// the account is enabled and connected.
        /// </summary>
        public void RefreshPresence()
        {
            if (IsConnected())
            {
                ApplicationData.REST.GetPresenceAsync(ApplicationData.Application._embedded.me._links.presence.href, (result) =>
                {
                    if (IsConnected() && result != Availability.Offline && result != Presence)
                    {
                        Presence = result;
                    }
                });
            }
        }

        /// <summary>
        /// Online and Offline double as connection switches. Online while disabled only starts
        /// connecting and returns without sending presence, and Offline always disables. Other
        /// values, and Online while already enabled, are sent to the server synchronously when
        /// connected; the returned value is applied only if it differs and is not Offline.
        /// </summary>
        public void SetPresence(Availability presence)
        {
            if (presence == Availability.Online)
            {
                if (Enable == false)
                {
                    Enable = true;
                    return;
                }
            }
            else if (presence == Availability.Offline)
            {
                Enable = false;
                return;
            }
            
            if (Enable && State == ConnectionState.Connected && ApplicationData != null)
            {
                Availability res = ApplicationData.REST.SetPresence(presence, ApplicationData.Application._embedded.me._links.presence.href);
                if (res != Availability.Offline && res != Presence)
                {
                    Presence = res;
                }
            }
        }

        public bool Enable { get { return _enable; }
            set
            {
                // The old value is kept so that Connect or Disconnected runs only on a real
                // change; setting true twice connects once.
                bool enable = _enable;
                _enable = value;

                if (enable != value)
                {
                    if (value)
                    {
                        _connector.Connect();
                    }
                    else
                    {
                        _connector.Disconnected();
                    }
                }
            }
        }

        public DomainType CurrentDomainType
        {
            get { return _currentDomainType; }
            set { _currentDomainType = value; }
        }

        public string ExternalDomain
        {
            get { return _externalDomain; }
            set {
                _externalDomain = value;

                SetDefaultDomainType();
            }
        }

        private void SetDefaultDomainType()
        {
            CurrentDomainType = GetAvalibleDomainTypes.FirstOrDefault();
        }

        /// <summary>
        /// Types are added in the order Internal, then External. With neither domain set the array
        /// is empty, and SetDefaultDomainType then stores default(DomainType).
        /// </summary>
        public DomainType[] GetAvalibleDomainTypes
        {
            get {
                System.Collections.Generic.List<DomainType> avalibleTypes = new System.Collections.Generic.List<DomainType>();

                if (!string.IsNullOrEmpty(Domain))
                {
                    avalibleTypes.Add(DomainType.Internal);
                }

                if (!string.IsNullOrEmpty(ExternalDomain))
                {
                    avalibleTypes.Add(DomainType.External);
                }

                return avalibleTypes.ToArray();
            }
        }

        #endregion

        public bool IsConnected()
        {
            return Enable && State == ConnectionState.Connected;
        }

        private void NotifyConnceted()
        {
            State = ConnectionState.Connected;
            LyncWorker.RaiseConnectionStateChanged(this, ConnectionState.Connected, string.Empty);
        }

        /// <summary>
        /// Presence is reset first, so presence listeners hear Offline before the connection-state
        /// event is raised.
        /// </summary>
        private void NotifyDisconnected(string error = "")
        {
            Presence = Availability.Offline;
            State = ConnectionState.Disconnected;
            _lastError = error;
            LyncWorker.RaiseConnectionStateChanged(this, ConnectionState.Disconnected, error);
        }

        private void NotifyPrecenseChanged(Availability presence)
        {
            LyncWorker.RaisePresenceChanged(this, presence);
        }

        /// <summary>
        /// A domain that carries its own scheme, such as http://127.0.0.1:8080, is used as given;
        /// a bare host name gets https.
        /// </summary>
        public string GetURL()
        {
            Uri uri = null;
            switch (CurrentDomainType)
            {
                case DomainType.External:
                    uri = new Uri(this.ExternalDomain.Contains("://") ? this.ExternalDomain : "https://" + this.ExternalDomain);
                    break;
                case DomainType.Internal:
                    uri = new Uri(this.Domain.Contains("://") ? this.Domain : "https://" + this.Domain);
                    break;
                default:
                    uri = new Uri(string.Empty);
                    break;
            }

            return uri.ToString();
        }

        /// <summary>
        /// Returns silently on an empty buddy or missing ApplicationData. The start-messaging link
        /// comes from the application resource, and the result of the invitation is discarded by an
        /// empty callback.
        /// </summary>
        public void CreateChat(string buddy, string message = "")
        {
            if (string.IsNullOrEmpty(buddy) || ApplicationData == null)
            {
                return;
            }

            Action<JSON.MessagingInvitation> nulck = (result) => { };

            ApplicationData.REST.SendStartMessageAsync(ApplicationData.Application._embedded.communication._links.startMessaging.href, buddy, -1, message, nulck);

            return;
        }

        public string GetLastError()
        {
            return _lastError;
        }
    }
}
