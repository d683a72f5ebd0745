/*
 * Runs sign-in as a chain of asynchronous REST calls: root discovery, the user resource,
 * application creation, then making the user available and refreshing the application. Each step
 * starts the next from its own callback. Every outcome is reported through the ConnetctionState
 * event that Account listens to. Once an application exists, an EventLoop and a one-minute timer
 * keep the session alive. Network loss, a failed keep-alive or an event loop stopped by an error
 * set _isNeedReconnect and restart the whole chain. _isEnabled records whether a connection is
 * wanted, and _isNeedReconnect is cleared only when the full chain succeeds.
 */
using LyncWrapper.Account;
using LyncWrapper.Args;
using LyncWrapper.Enums;
using LyncWrapper.Events;
using LyncWrapper.JSON;
using ElleLia.NetStatus;
using System;
using System.Linq;
using Timer = System.Timers.Timer;

namespace LyncWrapper
{
    public class Connector
    {
        /// <summary>
        /// The timer interval in milliseconds: 60 * 1000 = 60000, one activity report per minute.
        /// </summary>
        private const int RMakeMeAvalible = 60 * 1000;//1 min
        public event EventHandler<ConnectionArgs> ConnetctionState;

        protected ApplicationData _application;
        protected AsyncWorker _asyncWorker = new AsyncWorker();
        protected EventLoop _eventLoop;
        protected Timer _timer;
        private bool _isNeedReconnect;
        private bool _isEnabled;
        private Account.Account _account;

        public Connector(Account.Account account)
        {
            if (account == null)
            {
                throw new ArgumentNullException("Account can't be null");
            }

            // Subscribes to a shared network-status instance; this class never detaches the
            // handler.
            NetworkStatus.Instance.AvailabilityChanged += NetworkStatus_AvailabilityChanged;
            // The same AsyncWorker is given to the request layer and kept here, so Disconnected
            // can abort every request still pending.
            _application = new ApplicationData(new LyncREST(new LyncRequest(account, _asyncWorker)));
            _eventLoop = new EventLoop(_application, account);
            _eventLoop.Stoped += EventLoop_Stoped;
            _timer = new Timer();
            _account = account;

            _timer.Interval = RMakeMeAvalible;
            _timer.Elapsed += Timer_Elapsed;
        }

        #region Hendlers

        /// <summary>
        /// Reconnects only after a stop with an error while a connection is wanted. After
        /// Disconnected has cleared _isEnabled, a stop is ignored.
        /// </summary>
        private void EventLoop_Stoped(object sender, EventArgs e)
        {
            if (_isEnabled && _eventLoop.LastError != null)
            {
                SetNeedReconect();
                NotifyDisconnected("Trying restore connection", _eventLoop.LastError);

                Connect();
            }
        }

        /// <summary>
        /// When the network returns, the chain restarts only if an earlier failure set the flag.
        /// When the network drops while enabled, the keep-alive is paused and a disconnect is
        /// reported; the event loop is not stopped here.
        /// </summary>
        private void NetworkStatus_AvailabilityChanged(object sender, NetworkStatusChangedArgs e)
        {
            if (e.IsAvailable)
            {
                if (_isNeedReconnect && _isEnabled)
                {
                    Connect();
                }
            }
            else if (_isEnabled)
            {
                SetNeedReconect();
                _timer.Stop();
                NotifyDisconnected("Connection has been lost");
            }
        }

        private void SetNeedReconect()
        {
            _isNeedReconnect = true;
        }

        /// <summary>
        /// Each tick reports activity. On an error it marks a reconnect and reports the loss, and
        /// then it restarts the chain whenever a reconnect is pending, whether from this tick or
        /// from an earlier failure. A reconnect pending from an earlier failure restarts the chain
        /// at once, as the application may hold no activity link then.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (_isNeedReconnect && _isEnabled)
            {
                Connect();
                return;
            }

            Action<LyncResponseObject<Availability>> callBackResponce = (LyncResponseObject<Availability> response) =>
            {
                if (response.HasError)
                {
                    SetNeedReconect();
                    NotifyDisconnected("Trying restore connection", response.Error);
                }

                if (_isNeedReconnect && _isEnabled)
                {
                    Connect();
                }
            };

            _application.REST.MakeMeAvailableAsync(_application.Application._embedded.me._links.reportMyActivity.href, Availability.Online, callBackResponce);
        }

        #endregion

        /// <summary>
        /// Only exceptions thrown while starting the root request are caught here. Failures in
        /// later steps arrive inside callbacks, which report them themselves. The reconnect flag is
        /// left as is until the chain completes.
        /// </summary>
        public void Connect()
        {
            try
            {
                _isEnabled = true;
                RootRequest();
            }
            catch (LyncRequestException ex) {
                NotifyDisconnected(ex.Message, ex);
            }
            catch (Exception ex) {
                NotifyDisconnected("Connection error", ex);
            }
        }

        private void RootRequest()
        {
            Action<LyncResponseObject<RootResponce>> responceCallBack = (LyncResponseObject<RootResponce> response) =>
            {
                try
                {
                    if (response.HasError)
                    {
                        throw new LyncConnectionExcption(response.Error, "Couldn't send root request: " + response.Error.Message);
                    }

                    // The link is chosen by token, as GetLink describes.
                    Link link = GetLink(response.Response.Root.Links.ToArray(), "User");

                    if (link == null) {
                        throw new LyncConnectionExcption("Couldn't find User link");
                    }

                    SendUserRequest(link);
                }
                catch (Exception ex)
                {
                    NotifyDisconnected(ex.Message, ex);
                }
            };

            _application.REST.SendRootResponceAsync(responceCallBack);
        }

        /// <summary>
        /// Matches tokens that contain the name, ignoring case. With several matches it picks the
        /// one whose token contains the current domain type's name, compared case-sensitively; for
        /// example, tokens "UserInternal" and "UserExternal" with type External give the second. No
        /// match, or several without the type name, gives null, which callers turn into an error.
        /// </summary>
        private Link GetLink(Link[] links, string name)
        {
            if (links == null)
            {
                return null;
            }
            Link link = null;
            var soLinks = links.Where(l => l.token.IndexOf(name, StringComparison.CurrentCultureIgnoreCase) > -1).ToList();

            if (soLinks.Count > 1)
            {
                link = soLinks.FirstOrDefault(l => l.token.IndexOf(_account.CurrentDomainType.ToString()) > -1);
            }
            else if (soLinks.Count == 1)
            {
                link = soLinks.FirstOrDefault();
            }

            return link;
        }

        private void SendUserRequest(Link userlink)
        {
            Action<LyncResponseObject<UsersRepounce>> responceCallBack = (LyncResponseObject<UsersRepounce> response) =>
            {
                try
                {
                    if (response.HasError)
                    {
                        throw new LyncConnectionExcption(response.Error, "Couldn't send user request: " + response.Error.Message);
                    }

                    // The same selection as for the root step, this time for the "Ucwa" link of
                    // the user resource.
                    Link link = GetLink(response.Response.User.Links.ToArray(), "Ucwa");

                    if (link == null)
                    {
                        throw new LyncConnectionExcption("Couldn't find Ucwa link");
                    }

                    UCWA(link);
                }
                catch (Exception ex)
                {
                    NotifyDisconnected(ex.Message, ex);
                }
            };

            _application.REST.SendUsersRequestAsync(userlink.href, responceCallBack);
        }

        /// <summary>
        /// Send UCWA request
        /// </summary>
        /// <param name="link">UrlLink</param>
        private void UCWA(Link link) {
            Action<LyncResponseObject<ApplicationRepounce>> responceCallBack = (LyncResponseObject<ApplicationRepounce> response) =>
            {
                try
                {
                    if (response.HasError) {
                        throw new LyncConnectionExcption(response.Error, "Couldn't create an application: " + response.Error.Message);
                    }

                    // Stored before the check, so a null response leaves Application null and the
                    // failure is reported.
                    _application.Application = response.Response;

                    if (ApplecationExist())
                    {
                        // MakeMeAvailable runs inside this try block, so its exception for missing
                        // links is caught here and reported as a disconnect.
                        MakeMeAvailable();
                    }
                    else
                    {
                        NotifyDisconnected("Couldn't create an application");
                    }
                }catch(Exception ex)
                {
                    NotifyDisconnected(ex.Message, ex);
                }
            };

            _application.REST.SendUWCARequestAsync(link.href, responceCallBack);
        }

        private void MakeMeAvailable()
        {
            // An Offline answer counts as a failure just like a transport error. Connected is
            // reported only after the application has been refreshed.
            Action<LyncResponseObject<Availability>> responceCallBack = (LyncResponseObject<Availability> response) => 
            {
                if (response.HasError || response.Response == Availability.Offline)
                {
                    SetNeedReconect();
                    _eventLoop.Stop();
                    NotifyDisconnected("Couldn't sent makeMeAvailable");
                    return;
                }
                UpdateApplication();
            };

            if (ApplecationExist())
            {
                // The event loop and the timer start before availability is confirmed; a failed
                // request stops the loop and leaves the timer to restart the chain.
                _eventLoop.Run();
                _timer.Start();

                if (_application.Application._embedded.me._links.makeMeAvailable != null)
                {
                    // The makeMeAvailable link is preferred, and reportMyActivity is used when it
                    // is absent.
                    _application.REST.MakeMeAvailableAsync(_application.Application._embedded.me._links.makeMeAvailable.href, Availability.Online, responceCallBack);
                }
                else if (_application.Application._embedded.me._links.reportMyActivity != null)
                {
                    _application.REST.MakeMeAvailableAsync(_application.Application._embedded.me._links.reportMyActivity.href, Availability.Online, responceCallBack);
                }
                else
                {
                    throw new Exception("Couldn't send MakeMeAvailable");
                }
            }
        }

        /// <summary>
        /// Fetches the application again through its self link and replaces the stored copy, so
        /// later calls read links from the current resource. Only then is Connected reported; a
        /// null result reports a disconnect instead.
        /// </summary>
        protected virtual void UpdateApplication() {

            Action<ApplicationRepounce> updateCallBack = (ApplicationRepounce newApplication) => {
                if (newApplication != null)
                {
                    _application.Application = newApplication;
                    NotifyConnceted();
                    return;
                }

                NotifyDisconnected("Couldn't update Application");
            };

            _application.REST.UpdateApplicationAsync(_application.Application._links.self.href, updateCallBack);
        }

        /// <summary>
        /// _isEnabled is cleared first so that EventLoop_Stoped ignores the coming stop. Without an
        /// application nothing is stopped, deleted or reported. Otherwise the loop and timer stop,
        /// the application is deleted with a synchronous call, pending requests are aborted, and a
        /// plain disconnect is reported.
        /// </summary>
        public void Disconnected()
        {
            _isEnabled = false;

            if (ApplecationExist())
            {
                _eventLoop.Stop();
                _timer.Stop();
                _application.REST.DeleteApplication(_application.Application._links.self.href);
                _asyncWorker.Abort();
                NotifyDisconnected();
            }
        }

        private bool ApplecationExist()
        {
            return _application != null && _application.Application != null;
        }

        #region Notifying

        /// <summary>
        /// With no listener attached, nothing happens. The default empty message and null exception
        /// produce a report without HasError.
        /// </summary>
        private void NotifyDisconnected(string messageError = "", Exception ex = null) {
            if (ConnetctionState != null) {
                ConnetctionState(this, new ConnectionArgs(messageError, ex));
            }
        }

        private void NotifyConnceted()
        {
            // Clears the reconnect flag, so network recovery and timer ticks stop restarting the
            // chain.
            SetDisableReconect();

            if (ConnetctionState != null)
            {
                ConnetctionState(this, new ConnectionArgs(_application, ConnectionState.Connected));
            }
        }

        #endregion

        private void SetDisableReconect()
        {
            _isNeedReconnect = false;
        }

        public Interfaces.IApplicationData ApplicationData { get { return _application; } }
    }
}
