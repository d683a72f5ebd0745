/*
 * The SIP/phone provider. It drives the engine's ActiveX control (AxPhone, handed to the GUI as
 * ClientClass): accounts are logged in and out on the engine, calls are placed on and taken from
 * the call lines of LinesManager, and the engine's account and call events come back as the
 * provider's own events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AxVellaNix;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Providers.Skype;
using ElleLia.Enums;
using ElleLia.Providers;
using Microsoft.VisualBasic;
using NLog;
using VellaNix;
using IAccount = VellaNix.IAccount;

namespace CommunicationProviders.Providers.CounterPath
{
    public class CounterPathProvider : AbstractProvider
    {
        /// <summary>The ProgId the engine's control is registered under.</summary>
        public const string PhoneProgId = "VellaNix.Phone";

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private AxPhone _phone;
        private string _recordPath;

        public CounterPathProvider()
            : base(EnuProtocols.CounterPathSip)
        {
            CallList = new Dictionary<byte, SipCall>();
        }

        public event CallEventDelegate OnIncomingCall = delegate { };
        public event CallEventDelegate CreatingCall = delegate { };
        public event Action<object, string> CallStatusChanged = delegate { };
        public event Action<int, string> EventCallDisconnect = delegate { };
        public event CallEventDelegate EventCallMissed = delegate { };
        public event EventHandler<AccountLogoutArgs> OnAccountLogout = delegate { };
        public event EventsHandling.EventHandlerContactOnline AccounttConnected = delegate { };

        public Func<string, ContactResolve> SipAddressResolve { get; set; }
        public Func<long, string> HistoryNameResolve { get; set; }
        public AddRecordPathInhistory AddPathInHistory { get; set; }
        public Func<string, IEnumerable<string>> GetBuddiesWithDomainFromDataBase { get; set; }

        public static bool IsRecordingNow { get; private set; }

        /// <summary>The line whose call is being recorded.</summary>
        public static byte NumberRecordLineNow { get; private set; }

        public override object ClientClass
        {
            get { return _phone; }
        }

        /// <summary>The calls on the lines, by line.</summary>
        public Dictionary<byte, SipCall> CallList { get; private set; }

        public IAccount CurrentSipAccount { get; private set; }

        public override void Init(bool debug)
        {
            if (_phone != null)
            {
                return;
            }
            Status = EnuProviderStatus.Initializing;
            _phone = CreatePhone();
            _phone.OnAccountStatus += PhoneOnAccountStatus;
            _phone.OnIncomingCall += PhoneOnIncomingCall;
            _phone.OnCallStatus += PhoneOnCallStatus;
            _phone.OnCallDisconnected += PhoneOnCallDisconnected;
            LinesManager.Instance.Provider = this;
            _phone.AsynStart();
            Status = EnuProviderStatus.Inited;
            RaiseCoreInitComplite(InitializationState.Successful);
        }

        /// <summary>
        /// The engine's control. Where COM has no such control registered, CreateObject makes the
        /// class of the program that carries its ProgId.
        /// </summary>
        private static AxPhone CreatePhone()
        {
            AxPhone phone = null;
            try
            {
                phone = Interaction.CreateObject(PhoneProgId) as AxPhone;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Debug, ex);
            }
            if (phone == null)
            {
                phone = new AxPhone();
                phone.CreateControl();
            }
            return phone;
        }

        public override void Shutdown()
        {
            if (_phone == null)
            {
                return;
            }
            Status = EnuProviderStatus.ShuttingDown;
            foreach (var call in CallList.Values.ToList())
            {
                call.HungUp();
            }
            _phone.Stop();
            _phone.OnAccountStatus -= PhoneOnAccountStatus;
            _phone.OnIncomingCall -= PhoneOnIncomingCall;
            _phone.OnCallStatus -= PhoneOnCallStatus;
            _phone.OnCallDisconnected -= PhoneOnCallDisconnected;
            _phone = null;
            Status = EnuProviderStatus.Shutdown;
        }

        #region Accounts

        private IEnumerable<IAccount> EngineAccounts
        {
            get { return _phone == null ? Enumerable.Empty<IAccount>() : _phone.Accounts.Cast<IAccount>(); }
        }

        internal IAccount FindAccount(string userId, string host)
        {
            return EngineAccounts.FirstOrDefault(a => a.Type == EProtocolType.EPT_SIP
                && string.Equals(a.Username, userId, StringComparison.OrdinalIgnoreCase)
                && string.Equals(a.Domain, host, StringComparison.OrdinalIgnoreCase));
        }

        public void LoginAccounts(IEnumerable<ElleLia.Providers.IAccount> accounts)
        {
            foreach (var account in accounts)
            {
                var engineAccount = FindAccount(account.AuthName, account.Domain);
                if (engineAccount == null)
                {
                    engineAccount = _phone.Accounts.Add();
                    engineAccount.Username = account.AuthName;
                    engineAccount.Domain = account.Domain;
                }
                engineAccount.Password = account.Password;
                engineAccount.DisplayName = account.DisplayName;
                if (account.Default || CurrentSipAccount == null)
                {
                    CurrentSipAccount = engineAccount;
                }
                if (!engineAccount.Enabled)
                {
                    engineAccount.Enabled = true;
                }
            }
        }

        public void LogoutAccounts(IEnumerable<ElleLia.Providers.IAccount> accounts)
        {
            foreach (var account in accounts)
            {
                var engineAccount = FindAccount(account.AuthName, account.Domain);
                if (engineAccount != null && engineAccount.Enabled)
                {
                    engineAccount.Enabled = false;
                }
            }
        }

        public void ReconnectSip(IEnumerable<ElleLia.Providers.IAccount> accounts)
        {
            var list = accounts.ToList();
            LogoutAccounts(list);
            LoginAccounts(list);
        }

        public void SetCurrentAccount(string userId, string host)
        {
            var account = FindAccount(userId, host);
            if (account != null)
            {
                CurrentSipAccount = account;
            }
        }

        public void RemoveAccount(IAccount account)
        {
            if (account.Enabled)
            {
                account.Enabled = false;
            }
            _phone.Accounts.Delete(account);
            if (CurrentSipAccount == account)
            {
                CurrentSipAccount = EngineAccounts.FirstOrDefault(a => a.Enabled);
            }
        }

        public bool AccountIsConnected(string userId, string host)
        {
            var account = FindAccount(userId, host);
            return account != null && account.Status == EAccountStatus.EAS_Ready;
        }

        /// <summary>Ready when any enabled account is ready, else the status of the first enabled one.</summary>
        public EAccountStatus GetEnabledAccountStatus()
        {
            var enabled = EngineAccounts.Where(a => a.Enabled).ToList();
            if (enabled.Any(a => a.Status == EAccountStatus.EAS_Ready))
            {
                return EAccountStatus.EAS_Ready;
            }
            return enabled.Count == 0 ? EAccountStatus.EAS_Disabled : enabled[0].Status;
        }

        private void PhoneOnAccountStatus(object sender, _IPhoneEvents_OnAccountStatusEvent e)
        {
            switch (e.status)
            {
                case EAccountStatus.EAS_Ready:
                    Status = EnuProviderStatus.Connected;
                    AccounttConnected(string.Format("{0}@{1}", e.account.Username, e.account.Domain));
                    break;
                case EAccountStatus.EAS_Disabled:
                    if (!EngineAccounts.Any(a => a.Status == EAccountStatus.EAS_Ready))
                    {
                        Status = EnuProviderStatus.Offline;
                    }
                    OnAccountLogout(this, new AccountLogoutArgs(e.account.Username, e.account.Domain));
                    break;
            }
        }

        #endregion

        #region Buddies

        private IBuddyManager BuddyManager
        {
            get { return CurrentSipAccount == null ? null : CurrentSipAccount.BuddyManager; }
        }

        public void AddSipBuddy(string address)
        {
            var manager = BuddyManager;
            if (manager != null && GetBuddy(address) == null)
            {
                manager.NewBuddy(address);
            }
        }

        public IBuddy GetBuddy(string address)
        {
            var manager = BuddyManager;
            if (manager == null)
            {
                return null;
            }
            return manager.AllBuddies.Cast<IBuddy>().FirstOrDefault(b => string.Equals(b.GetCorrectBudddyId(), address, StringComparison.OrdinalIgnoreCase));
        }

        public void DeleteSipBuddies(IEnumerable<string> buddies)
        {
            var manager = BuddyManager;
            if (manager == null)
            {
                return;
            }
            // The engine deletes a whole buddy list at once: the list is dropped and the rest added again.
            var removed = new HashSet<string>(buddies, StringComparer.OrdinalIgnoreCase);
            var keep = manager.AllBuddies.Cast<IBuddy>().Select(b => b.Address).Where(a => !removed.Contains(ExtensionBuddy.TrimScheme(a))).ToList();
            manager.Delete(manager.AllBuddies);
            foreach (var address in keep)
            {
                manager.NewBuddy(address);
            }
        }

        public void LoadSipBuddiesFromDatabase()
        {
            if (CurrentSipAccount == null || GetBuddiesWithDomainFromDataBase == null)
            {
                return;
            }
            foreach (var buddy in GetBuddiesWithDomainFromDataBase(CurrentSipAccount.Domain))
            {
                AddSipBuddy(buddy);
            }
        }

        #endregion

        #region Calls

        public void CallTo(RemoteContact remoteContact)
        {
            var line = LinesManager.Instance.GetFreeLine();
            if (line == 0)
            {
                CallStatusChanged(this, "No free line");
                return;
            }
            CallStart(-1, line, remoteContact.RemoteAddress, remoteContact);
        }

        public void CallStart(long historyRecordId, byte line, string address)
        {
            SipCall call;
            if (CallList.TryGetValue(line, out call))
            {
                call.HistoryId = historyRecordId;
                return;
            }
            CallStart(historyRecordId, line, address, new RemoteContact(address, string.Empty));
        }

        private void CallStart(long historyRecordId, byte line, string address, RemoteContact remoteParty)
        {
            var account = CurrentSipAccount;
            if (account == null || string.IsNullOrEmpty(address))
            {
                CallStatusChanged(this, "No SIP account to call from");
                return;
            }
            if (!address.Contains("@"))
            {
                address = string.Format("{0}@{1}", address, account.Domain);
            }
            if (!address.StartsWith("sip:"))
            {
                address = "sip:" + address;
            }
            remoteParty.RemoteAddress = address;
            LinesManager.Instance.HoldActiveExcept(line);
            var call = new SipCall(_phone.Calls.Add(), line, historyRecordId, EnuCallTypes.Outgoing, remoteParty);
            CallList[line] = call;
            LinesManager.Instance.ActiveLine = line;
            call.Call.Dial(account, address);
            CreatingCall(this, call);
        }

        private void PhoneOnIncomingCall(object sender, _IPhoneEvents_OnIncomingCallEvent e)
        {
            var line = LinesManager.Instance.GetFreeLine();
            if (line == 0)
            {
                e.call.Reject(486);
                return;
            }
            var call = new SipCall(e.call, line, -1, EnuCallTypes.Incoming, new RemoteContact(e.call.RemoteAddress, string.Empty));
            CallList[line] = call;
            call.SetState(e.call.Status);
            OnIncomingCall(this, call);
        }

        private void PhoneOnCallStatus(object sender, _IPhoneEvents_OnCallStatusEvent e)
        {
            var call = Find(e.call);
            if (call == null)
            {
                return;
            }
            call.SetState(e.status);
            CallStatusChanged(call, string.Format("{0}: {1}", e.call.RemoteAddress, e.status));
        }

        private void PhoneOnCallDisconnected(object sender, _IPhoneEvents_OnCallDisconnectedEvent e)
        {
            var call = Find(e.call);
            if (call == null)
            {
                return;
            }
            if (call.CallType == EnuCallTypes.Missed)
            {
                EventCallMissed(this, call);
            }
            History.SaveHistory(call, string.Empty, DateTime.Now.AddSeconds(-call.Duration), call.CallType != EnuCallTypes.Outgoing);
            CallList.Remove(call.Line);
            if (IsRecordingNow && LinesManager.Instance.ActiveLine == call.Line)
            {
                string error;
                StopRecord(call.Line, out error);
            }
            var code = e.sip == null ? 0 : e.sip.ResponseCode;
            EventCallDisconnect(code, e.sip == null ? e.reason.ToString() : e.sip.ResponseReason);
        }

        internal SipCall Find(ICall call)
        {
            return CallList.Values.FirstOrDefault(c => c.Call == call);
        }

        public void PlayDtmf(string digit)
        {
            EDTMFTone tone;
            switch (digit)
            {
                case "*":
                    tone = EDTMFTone.EDTMFToneStar;
                    break;
                case "#":
                    tone = EDTMFTone.EDTMFToneHash;
                    break;
                default:
                    int value;
                    if (!int.TryParse(digit, out value) || value < 0 || value > 9)
                    {
                        return;
                    }
                    tone = (EDTMFTone)value;
                    break;
            }
            _phone.StartDTMF(tone, true);
            _phone.StopDTMF(tone);
        }

        /// <summary>Starts recording the call on the line into the file.</summary>
        public void StartRecord(byte line, string path)
        {
            if (!CallList.ContainsKey(line))
            {
                return;
            }
            _phone.StartRecording(path);
            _recordPath = path;
            NumberRecordLineNow = line;
            IsRecordingNow = true;
        }

        public void StopRecord(byte line, out string error)
        {
            error = string.Empty;
            if (!IsRecordingNow)
            {
                error = "Nothing is being recorded";
                return;
            }
            _phone.StopRecording();
            IsRecordingNow = false;
            SipCall call;
            if (CallList.TryGetValue(line, out call) && AddPathInHistory != null)
            {
                AddPathInHistory(call.HistoryId, _recordPath);
            }
        }

        /// <summary>The number the address stands for: without the scheme, and without the domain when it is the account's.</summary>
        public string ParseNumber(string remoteAddress, IAccount account)
        {
            var number = (remoteAddress ?? string.Empty).Trim();
            if (number.StartsWith("sip:"))
            {
                number = number.Substring(4);
            }
            var at = number.IndexOf('@');
            if (at > -1 && account != null && string.Equals(number.Substring(at + 1), account.Domain, StringComparison.OrdinalIgnoreCase))
            {
                number = number.Substring(0, at);
            }
            return number;
        }

        #endregion
    }
}
