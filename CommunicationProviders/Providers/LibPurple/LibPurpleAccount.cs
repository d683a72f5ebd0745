/*
 * An account of a libpurple protocol (XMPP with its Google Talk, Facebook, VK, GroupWise, Exchange
 * and SalesForce servers, Novell GroupWise Messenger, AIM, ICQ). The native account is made at the
 * first log-in and kept: disabling disconnects it, enabling connects it again.
 */
using System;
using System.Timers;
using ElleLia.Enums;
using ElleLia.Providers;
using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    public class LibPurpleAccount : AbstractAccount
    {
        private const double RReconnectTimeout = 30000;
        private PurpleAccountImpl _account;
        private EnuBuddyStatus _status = EnuBuddyStatus.OFFLINE;
        private Proxy _proxy;
        private Timer _reconnectTimer;

        public LibPurpleAccount(string authName, string password, string domain, int port, string displayName,
            EnumLibPurpleProtocol protocol)
            : base(EnuProtocols.LibPurple, authName, password, domain, port, displayName)
        {
            LibPurpleProtocol = protocol;
            BuddyManager = new BuddyManager(this);
        }

        public EnumLibPurpleProtocol LibPurpleProtocol { get; private set; }

        public BuddyManager BuddyManager { get; private set; }

        public PurpleAccountImpl GetLibPurpleAccount
        {
            get { return _account; }
        }

        public override string ProtocolName
        {
            get
            {
                switch (LibPurpleProtocol)
                {
                    case EnumLibPurpleProtocol.XMPP:
                        return "prpl-jabber";
                    case EnumLibPurpleProtocol.Novell:
                        return "prpl-novell";
                    case EnumLibPurpleProtocol.AIM:
                        return "prpl-aim";
                    case EnumLibPurpleProtocol.ICQ:
                        return "prpl-icq";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>Set while the network is down, so a disconnect is not taken for an account error.</summary>
        public bool NetworkDisconnected { get; set; }

        public bool NeedReconnect { get; set; }

        internal string LastError { get; set; }

        public bool IsConnected
        {
            get { return _account != null && _account.IsConnected; }
        }

        public bool Connected
        {
            get { return IsConnected; }
        }

        public bool IsConnecting
        {
            get { return _account != null && _account.IsConnecting; }
        }

        public bool IsDisconnected
        {
            get { return _account == null || _account.IsDisconnected; }
        }

        /// <summary>Asks libpurple whether the error code is one that ends the connection for good.</summary>
        public bool IsDisconnectedNotFatal(int error)
        {
            return _account != null && _account.IsDisconnectedNotFatal(error);
        }

        public override EnuBuddyStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                if (_account != null)
                {
                    _account.Status = StatusConverter.ToPrimitive(value);
                }
            }
        }

        public string GetLastError()
        {
            return LastError ?? string.Empty;
        }

        /// <summary>The id the account logs in with: user@domain for XMPP, the user name otherwise.</summary>
        public string GetFullXMPPId(string authName, string domain)
        {
            if (LibPurpleProtocol != EnumLibPurpleProtocol.XMPP || string.IsNullOrEmpty(domain) || authName.Contains("@"))
            {
                return authName;
            }
            return string.Format("{0}@{1}", authName, domain);
        }

        public void SetAuthName(string authName)
        {
            AuthName = authName;
            if (_account != null)
            {
                _account.SetLogin(GetFullXMPPId(authName, Domain));
            }
        }

        public void SetDomain(string domain)
        {
            Domain = domain;
        }

        public void SetPassword(string password)
        {
            Password = password;
            if (_account != null)
            {
                _account.SetPassword(password);
            }
        }

        public void SetPort(int port)
        {
            Port = port;
        }

        public void SetProxy(Proxy proxy)
        {
            _proxy = proxy;
            if (_account == null || proxy == null)
            {
                return;
            }
            var info = _account.GetProxyInfo();
            info.ProxyType = proxy.Type;
            info.Host = proxy.Host;
            info.Port = proxy.Port;
            info.UserName = proxy.UserName;
            info.Password = proxy.Password;
            _account.SetProxy(info);
        }

        /// <summary>Makes the native account at the first call, then connects it.</summary>
        public void Login(Proxy proxy)
        {
            if (_account == null)
            {
                _account = new PurpleAccountImpl(IntPtr.Zero);
                _account.CreateAccount(GetFullXMPPId(AuthName, Domain), ProtocolName);
            }
            SetProxy(proxy);
            // the protocols read the server and port under these keys
            _account.SetStringOptions(LibPurpleProtocol == EnumLibPurpleProtocol.XMPP ? "connect_server" : "server", Domain);
            if (Port > 0)
            {
                _account.SetPort(Port);
            }
            NeedReconnect = true;
            _account.Login(Password, Domain, Port);
            _account.Status = StatusConverter.ToPrimitive(_status == EnuBuddyStatus.OFFLINE ? EnuBuddyStatus.ONLINE : _status);
        }

        public void Enable()
        {
            if (_account == null)
            {
                Login(_proxy);
                return;
            }
            _account.SetPassword(Password);
            _account.AccountEnable = true;
        }

        public void Disable()
        {
            if (_account != null)
            {
                _account.AccountEnable = false;
            }
        }

        /// <summary>Connects again after a pause, if by then it is still wanted and not connected.</summary>
        public void ReconnectTimoOut()
        {
            if (_reconnectTimer == null)
            {
                _reconnectTimer = new Timer(RReconnectTimeout) { AutoReset = false };
                _reconnectTimer.Elapsed += (s, e) =>
                {
                    if (NeedReconnect && !IsConnected && !IsConnecting)
                    {
                        Enable();
                    }
                };
            }
            _reconnectTimer.Stop();
            _reconnectTimer.Start();
        }

        /// <summary>Opens a conversation with the buddy; libpurple reports it back as a new chat.</summary>
        public void CreateChat(string remoteName, string displayName, bool isGroupChat)
        {
            if (_account == null)
            {
                return;
            }
            PurpleCore.GetPurpleCoreUiOps.GetPurpleConvresationUiOps.CreateChat(
                PurpleConversationType.PURPLE_CONV_TYPE_IM, _account, remoteName, isGroupChat);
        }

        internal bool Owns(PurpleAccountImpl account)
        {
            return _account != null && account != null && _account.CurrentObject == account.CurrentObject;
        }
    }
}
