/*
 * Routes connection status changes of accounts to state objects. A static constructor fills a
 * table that maps four statuses (connected, disconnected, network disconnected, network connected)
 * to factory methods. StateChanged looks up the status carried by the event arguments, builds a
 * fresh state object for that account and runs its ProcessState. Callbacks the state objects need,
 * such as LcdMessage and PresenceChanged, are held in static properties that outside code assigns,
 * so every account and state shares the same handlers.
 */
namespace GUI.ConnectionState
{
    using System.Collections.Generic;
    using CommunicationProviders;
    using CommunicationProviders.EventsHandling;
    using ElleLia.Enums;
    using ElleLia.Providers;
    using GarviDex;

    public static partial class ConnectionStates
    {
        #region Fields

        /// <summary>
        /// Keys are unique, so each status has exactly one factory. Add would throw on a duplicate
        /// key during static initialization.
        /// </summary>
        private static readonly Dictionary<ConnectionsStatusAccount, CretateState> _statesDictionary;

        private static LcdMessageHandler lcdMessageHandler;

        private static AccountPresenceChanged presenceChanged;

        private static SetLcdStateHandler setLcdState;

        private static FineLibpurpleOnlineAccountsHandler fineLibpurpleOnlineAccounts;

        private static CheckEnableInProfile checkAccountEnableHandler;

        private static TorbeLioManager profile;
        #endregion

        static ConnectionStates()
        {
            _statesDictionary = new Dictionary<ConnectionsStatusAccount, CretateState>();
            _statesDictionary.Add(ConnectionsStatusAccount.Connected, GetConnectionState);
            _statesDictionary.Add(ConnectionsStatusAccount.Disconnected, GetDisconnectState);
            _statesDictionary.Add(ConnectionsStatusAccount.NetworkDisconnected, GetNetworkDisconnectState);
            _statesDictionary.Add(ConnectionsStatusAccount.NetworkConnected, GetNetworkConnected);           
        }

        #region Create a state

        /// <summary>
        /// Every factory has the same signature so it fits the table. Only the disconnect state
        /// uses the error text and code; the others ignore them.
        /// </summary>
        private static IState GetConnectionState(AbstractAccount account, string error, int errorCode)
        {
            return new ConnectionState(account);
        }

        private static IState GetDisconnectState(AbstractAccount account, string error, int errorCode)
        {
            return new DisconnectState(account, error, errorCode);   
        }

        private static IState GetNetworkDisconnectState(AbstractAccount account, string error, int errorCode)
        {
            return new NetworkDisconnectState(account);
        }
        
        private static IState GetNetworkConnected(AbstractAccount account, string error, int errorCode)
        {
            return new NetworkConnectState(account);
        }

        /// <summary>
        /// Static and unsynchronized: assigning a handler replaces it for all accounts. A null
        /// value makes ConnectionState throw when it sends its message.
        /// </summary>
        public static LcdMessageHandler LcdMessage 
        {
            get { return lcdMessageHandler; }
            set { lcdMessageHandler = value; } 
        }

        public static AccountPresenceChanged PresenceChanged
        {
            get { return presenceChanged; }
            set { presenceChanged = value; }
        }

        public static SetLcdStateHandler SetLcdState
        {
            get { return setLcdState; }
            set { setLcdState = value; }
        }

        public static FineLibpurpleOnlineAccountsHandler FineLibpurpleOnlineAccounts
        {
            get { return fineLibpurpleOnlineAccounts; }
            set { fineLibpurpleOnlineAccounts = value; }
        }

        public static CheckEnableInProfile CheckEnableInProfileHandler
        {
            get { return checkAccountEnableHandler; }
            set { checkAccountEnableHandler = value; }
        }

        public static TorbeLioManager Profiler
        {
            get { return profile; }
            set { profile = value; }
        }

        #endregion

        /// <summary>
        /// A status without an entry gives null instead of throwing, so StateChanged ignores it.
        /// </summary>
        private static IState GetState(AbstractAccount account, ConnectionsStatusAccount state, string error, int errorCode)
        {
            if (_statesDictionary.ContainsKey(state))
            {
                CretateState createHandler = _statesDictionary[state];
                return createHandler(account, error, errorCode);
            }

            return null;
        }

        /// <summary>
        /// Вызывает состояния аккаунта
        /// </summary>
        public static void StateChanged(AbstractAccount account, NetworkConnectionStateArgs args)
        {
            // The error text and code from the event arguments are passed to whichever factory is
            // chosen. A new state object is created on each call and is not kept.
            var state = GetState(account, args.Status, args.Error, args.CoderError);
            if (state != null)
                state.ProcessState();
        }
    }
}
