/*
 * Tracks whether a usable network connection exists and raises an availability event when that
 * state changes. The singleton's constructor records the initial state in static fields.
 * Subscribing to AvailabilityChanged hooks the platform's NetworkChange events on the first
 * subscriber and unhooks them after the last one leaves. Each platform event re-runs the interface
 * check, and only a real flip of the stored state notifies subscribers, each called in turn with
 * its errors logged. Internet reachability is separate and is probed on demand by an HTTP request.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading;

using NLog;

namespace ElleLia.NetStatus
{
    public class NetworkStatus : INetworkStatus
    {
        /// <summary>
        /// Milliseconds the signalling thread waits before telling subscribers that the network has
        /// come up.
        /// </summary>
        private const int RTimeForNetworkInitialize = 2000;
        private static object _lockObject = new object();
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Last result of IsNetworkAvailable, shared by every access through Instance and written
        /// only by the constructor and SignalAvailabilityChange.
        /// </summary>
        private static bool _isAvailable;
        /// <summary>
        /// Combined subscriber delegate; whether it is null decides if the platform events are
        /// hooked.
        /// </summary>
        private static NetworkStatusChangedHandler _handler;
        protected static NetworkStatus _instance;

        public static INetworkStatus Instance
        {
            get
            {
                // Double-checked: the outer test skips the lock once the instance exists, and the
                // inner test stops two threads that both saw null from creating two instances.
                if (_instance == null)
                {
                    lock (_lockObject)
                    {
                        if (_instance == null)
                            _instance = new NetworkStatus();
                    }
                }
                return _instance;
            }
        }

        protected NetworkStatus()
        {
            // set the initial state
            _isAvailable = IsNetworkAvailable();
        }

        public bool IsAvailable
        {
            get { return _isAvailable; }
        }

        /// <summary>
        /// Every read sends a fresh HTTP request, so it can block for up to the request's 1000 ms
        /// timeout.
        /// </summary>
        public bool IsInternetAvailable
        {
            get { return GetInternetAvailable(); }
        }

        public virtual event NetworkStatusChangedHandler AvailabilityChanged
        {
            // Synchronized holds a lock on the instance, so an add and a remove can't interleave
            // between the null test and the delegate change.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                if (_handler == null)
                {
                    // register both events only if necessary
                    NetworkChange.NetworkAvailabilityChanged += DoNetworkAvailabilityChanged;
                    NetworkChange.NetworkAddressChanged += DoNetworkAddressChanged;
                }
                _handler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _handler -= value;
                // Null after removal means the last subscriber left; removing a delegate that was
                // never added leaves _handler unchanged.
                if (_handler == null)
                {
                    // unregister both events if now unnecessary
                    NetworkChange.NetworkAvailabilityChanged -= DoNetworkAvailabilityChanged;
                    NetworkChange.NetworkAddressChanged -= DoNetworkAddressChanged;
                }
            }
        }

        private static bool IsNetworkAvailable()
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
                return false;

            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface ni in networkInterfaces)
            {
                // Loopback and tunnel interfaces are skipped; an interface counts only if it is up
                // and has both received and sent IPv4 bytes, so an up adapter with 0 bytes sent is
                // ignored.
                if (ni.OperationalStatus == OperationalStatus.Up
                    && (ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel
                        && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback))
                {
                    IPv4InterfaceStatistics interfaceStats = ni.GetIPv4Statistics();
                    if (interfaceStats.BytesReceived > 0 && interfaceStats.BytesSent > 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A timeout, a name lookup failure or any other exception gives false, as does a response
        /// whose status is not 200.
        /// </summary>
        private static bool GetInternetAvailable()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://google.com");
                request.Timeout = 1000;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                if (HttpStatusCode.OK == response.StatusCode)
                {
                    response.Close();
                    return true;
                }

                response.Close();
                return false;
            }
            catch
            {
                return false;
            }
        }

        private static void DoNetworkAddressChanged(object sender, EventArgs e)
        {
            SignalAvailabilityChange(sender);
        }

        private static void DoNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            SignalAvailabilityChange(sender);
        }

        /// <summary>
        /// Both platform events land here, and their arguments are ignored; the state is recomputed
        /// from the interfaces instead.
        /// </summary>
        private static void SignalAvailabilityChange(object sender)
        {
            bool isNetworkAvailable = IsNetworkAvailable();
            // Only a change from the stored value notifies, so repeated address changes with the
            // same outcome stay silent.
            if (isNetworkAvailable != _isAvailable)
            {
                _isAvailable = isNetworkAvailable;
                if (_handler != null)
                {
					// The pause runs on the thread that raised the platform event, and only on a
					// change to available.
					if (_isAvailable)
						Thread.Sleep(RTimeForNetworkInitialize);

					// Taking a local copy keeps a remove during the sleep from nulling the
					// delegate between the check and the calls.
					NetworkStatusChangedHandler handler = _handler;
					if (handler == null)
						return;
					// Each delegate is called separately with its own try/catch, so a throwing
					// subscriber is logged and the rest still run; a plain multicast call would
					// stop at the first exception.
					Delegate[] invkList = handler.GetInvocationList();
                    foreach (Delegate del in invkList)
                    {
                        var eventHandler = del as NetworkStatusChangedHandler;
                        if (eventHandler != null)
                        {
                            try
                            {
                                eventHandler(del.Target, new NetworkStatusChangedArgs(_isAvailable));
                            }
                            catch (Exception ex)
                            {
                                RLogger.Log(LogLevel.Error, ex);
                            }
                        }
                    }
                }
            }
        }
    }
}
