// Stand-in for the SIP/phone engine's ActiveX control (a COM device-and-network host that can't be
// had here). It is found by the control's ProgId, keeps accounts and calls in memory, and raises the
// control's events (phone started, account ready, incoming call, call status, call disconnected)
// through the wrapper's own event sink, and serves its device configuration (one speaker, one
// microphone, one camera) and its settings (named values in memory). It registers with no server and
// carries no media: a remote party is played by the caller through Ring, RemoteAnswer and RemoteHangup.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AxVellaNix;
using VellaNix;

namespace PhoneEngine
{
    [ProgId("VellaNix.Phone")]
    public class StandInPhone : AxPhone
    {
        private readonly AxPhoneEventMulticaster _events;
        private readonly AccountList _accounts;
        private readonly CallList _calls;
        private readonly DeviceConfiguration _devices = new DeviceConfiguration();
        private readonly Settings _settings = new Settings();

        public StandInPhone()
        {
            _events = new AxPhoneEventMulticaster(this);
            _accounts = new AccountList(this);
            _calls = new CallList(this);
        }

        public bool Started { get; private set; }

        public string Recording { get; private set; }

        public List<EDTMFTone> Tones { get; } = new List<EDTMFTone>();

        public override IAccountList Accounts { get { return _accounts; } }

        public override ICallList Calls { get { return _calls; } }

        public override IDeviceConfiguration DeviceConfiguration { get { return _devices; } }

        public override ISettings Settings { get { return _settings; } }

        public override void Start()
        {
            Started = true;
            _events.OnPhoneStarted();
        }

        /// <summary>Starts in the background: the started event comes after the call returns.</summary>
        public override void AsynStart()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(state => Start());
        }

        public override void Stop()
        {
            Stop(13);
        }

        public override void Stop(int time)
        {
            Started = false;
        }

        public override void StartDTMF(EDTMFTone tone, bool playOnSpeaker)
        {
            Tones.Add(tone);
        }

        public override void StopDTMF(EDTMFTone tone)
        {
        }

        public override void StartRecording(string path)
        {
            StartRecording(path, 0, 0, 0);
        }

        public override void StartRecording(string path, short width, short height, short frameRate)
        {
            Recording = path;
        }

        public override void StopRecording()
        {
            Recording = null;
        }

        /// <summary>A remote party calls the account.</summary>
        public ICall Ring(IAccount account, string from)
        {
            var call = new Call(this) { Account = account, RemoteAddress = from, RemoteDisplayName = from };
            _calls.Items.Add(call);
            call.SetStatus(ECallStatus.ECS_Incoming);
            _events.OnIncomingCall(call, null);
            return call;
        }

        /// <summary>The remote party picks up an outgoing call.</summary>
        public void RemoteAnswer(ICall call)
        {
            ((Call)call).SetStatus(ECallStatus.ECS_Connected);
        }

        /// <summary>The remote party hangs up, before or after the call was answered.</summary>
        public void RemoteHangup(ICall call)
        {
            ((Call)call).SetStatus(ECallStatus.ECS_Disconnected);
        }

        internal void AccountChanged(Account account, EAccountStatus status)
        {
            account.Status = status;
            _events.OnAccountStatus(account, status, 200, "OK");
        }

        internal void CallChanged(Call call, ECallStatus status)
        {
            // As a COM event source, the engine goes on whatever the client's handler answers, a failure included.
            try { _events.OnCallStatus(call, status); } catch (Exception) { }
            if (status == ECallStatus.ECS_Disconnected)
            {
                _calls.Items.Remove(call);
                _events.OnCallDisconnected(call, EDisconnectReason.EDR_HungupLocally, null);
            }
        }

        internal bool IsReady(IAccount account)
        {
            return account != null && account.Status == EAccountStatus.EAS_Ready;
        }
    }

    public class Account : IAccount
    {
        private readonly StandInPhone _phone;
        private bool _enabled;

        internal Account(StandInPhone phone)
        {
            _phone = phone;
            Status = EAccountStatus.EAS_Disabled;
        }

        public EProtocolType Type { get; set; }
        public string Username { get; set; }
        public string Domain { get; set; }
        public string Password { get; set; }
        public string DisplayName { get; set; }
        public EAccountStatus Status { get; internal set; }
        public IBuddyManager BuddyManager { get { return null; } }

        /// <summary>Enabling registers the account (the credentials are taken as given); disabling unregisters it.</summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                if (value)
                {
                    _phone.AccountChanged(this, EAccountStatus.EAS_Registering);
                    _phone.AccountChanged(this, string.IsNullOrEmpty(Domain) ? EAccountStatus.EAS_InvalidSettings : EAccountStatus.EAS_Ready);
                }
                else
                {
                    _phone.AccountChanged(this, EAccountStatus.EAS_Unregistering);
                    _phone.AccountChanged(this, EAccountStatus.EAS_Disabled);
                }
            }
        }
    }

    public class Call : ICall
    {
        private readonly StandInPhone _phone;

        internal Call(StandInPhone phone)
        {
            _phone = phone;
        }

        public IAccount Account { get; internal set; }
        public string RemoteAddress { get; internal set; }
        public string RemoteDisplayName { get; internal set; }
        public ECallStatus Status { get; private set; }
        public bool LocalHold { get; private set; }
        public bool RemoteHold { get { return false; } }
        public bool Transfering { get; private set; }
        public EConnectivityMode AudioMode { get; private set; }
        public EConnectivityMode VideoMode { get; private set; }
        public INameValue UserData { get { return null; } }

        internal void SetStatus(ECallStatus status)
        {
            Status = status;
            _phone.CallChanged(this, status);
        }

        public void Dial(IAccount account, string address, EConnectivityMode audioMode, EConnectivityMode videoMode)
        {
            Account = account;
            RemoteAddress = address;
            AudioMode = audioMode;
            VideoMode = videoMode;
            SetStatus(_phone.IsReady(account) ? ECallStatus.ECS_Dialing : ECallStatus.ECS_AccountNotReady);
            if (Status == ECallStatus.ECS_Dialing)
            {
                SetStatus(ECallStatus.ECS_Ringback);
            }
        }

        public void Hangup()
        {
            SetStatus(ECallStatus.ECS_Disconnected);
        }

        public void Answer(EConnectivityMode audioMode, EConnectivityMode videoMode)
        {
            AudioMode = audioMode;
            SetStatus(ECallStatus.ECS_Connected);
        }

        public void Reject(int sipResponseCode)
        {
            SetStatus(ECallStatus.ECS_Disconnected);
        }

        public void Redirect(string address)
        {
            RemoteAddress = address;
            SetStatus(ECallStatus.ECS_RedirectSucceeded);
        }

        public void BasicTransfer(string address)
        {
            SetStatus(ECallStatus.ECS_TransferSucceeded);
            SetStatus(ECallStatus.ECS_Disconnected);
        }

        /// <summary>Joins this call's party with the other call's party; both calls leave this phone.</summary>
        public void AttendedTransfer(ICall call)
        {
            Transfering = true;
            var other = (Call)call;
            SetStatus(ECallStatus.ECS_TransferSucceeded);
            other.SetStatus(ECallStatus.ECS_Disconnected);
            SetStatus(ECallStatus.ECS_Disconnected);
        }

        public void SendRingback()
        {
        }

        public void Hold(bool enabled)
        {
            LocalHold = enabled;
            SetStatus(enabled ? ECallStatus.ECS_OnHold : ECallStatus.ECS_OffHold);
        }

        public void ChangeAudioMode(EConnectivityMode value) { AudioMode = value; }
        public void ChangeVideoMode(EConnectivityMode value) { VideoMode = value; }
        public void PauseAudio(bool value) { }
        public void PauseVideo(bool value) { }
    }

    internal class AccountList : IAccountList
    {
        private readonly StandInPhone _phone;
        internal readonly List<IAccount> Items = new List<IAccount>();

        internal AccountList(StandInPhone phone) { _phone = phone; }

        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }
        // The engine's lists count from 1.
        public IAccount this[int index] { get { return Items[index - 1]; } }
        public int Count { get { return Items.Count; } }

        public IAccount Add()
        {
            var account = new Account(_phone);
            Items.Add(account);
            return account;
        }

        public void Delete(IAccount account)
        {
            Items.Remove(account);
        }
    }

    internal class CallList : ICallList
    {
        private readonly StandInPhone _phone;
        internal readonly List<ICall> Items = new List<ICall>();

        internal CallList(StandInPhone phone) { _phone = phone; }

        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }
        public ICall this[int index] { get { return Items[index - 1]; } }
        public int Count { get { return Items.Count; } }

        public ICall Add()
        {
            var call = new Call(_phone);
            Items.Add(call);
            return call;
        }

        public void Delete(ICall call)
        {
            Items.Remove(call);
        }
    }

    /// <summary>The engine's devices (one output, one input, one camera) and the one chosen for each role.</summary>
    public class DeviceConfiguration : IDeviceConfiguration
    {
        private readonly DeviceList _system = new DeviceList();

        internal DeviceConfiguration()
        {
            _system.Items.Add(new Device("Speakers", EDeviceType.EDT_AudioOut));
            _system.Items.Add(new Device("Microphone", EDeviceType.EDT_AudioIn));
            _system.Items.Add(new Device("Camera", EDeviceType.EDT_Camera));
            AutoConfig();
        }

        public IDeviceList SystemDevices { get { return _system; } }
        public IDevice HeadsetSpeaker { get; set; }
        public IDevice HeadsetMicrophone { get; set; }
        public IDevice SpeakerphoneSpeaker { get; set; }
        public IDevice SpeakerphoneMicrophone { get; set; }
        public IDevice Ringer { get; set; }
        public IDevice Camera { get; set; }

        public bool DeviceConfigValid
        {
            get { return HeadsetSpeaker != null && HeadsetMicrophone != null; }
        }

        /// <summary>Each role left empty takes the first device of its type.</summary>
        public void AutoConfig()
        {
            HeadsetSpeaker = Pick(HeadsetSpeaker, EDeviceType.EDT_AudioOut);
            HeadsetMicrophone = Pick(HeadsetMicrophone, EDeviceType.EDT_AudioIn);
            SpeakerphoneSpeaker = Pick(SpeakerphoneSpeaker, EDeviceType.EDT_AudioOut);
            SpeakerphoneMicrophone = Pick(SpeakerphoneMicrophone, EDeviceType.EDT_AudioIn);
            Ringer = Pick(Ringer, EDeviceType.EDT_AudioOut);
            Camera = Pick(Camera, EDeviceType.EDT_Camera);
        }

        public void AutoConfigDeviceChanged()
        {
            AutoConfig();
        }

        public void Apply()
        {
        }

        private IDevice Pick(IDevice current, EDeviceType type)
        {
            return current ?? _system.Items.FirstOrDefault(d => d.Type == type);
        }
    }

    public class Device : IDevice
    {
        internal Device(string name, EDeviceType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }
        public EDeviceType Type { get; private set; }
    }

    internal class DeviceList : IDeviceList
    {
        internal readonly List<IDevice> Items = new List<IDevice>();

        public IEnumerator GetEnumerator() { return Items.ToList().GetEnumerator(); }
        public IDevice this[int index] { get { return Items[index - 1]; } }
        public int Count { get { return Items.Count; } }
    }

    /// <summary>The engine's settings: named values kept in memory, one "name=value" line each when saved to a string.</summary>
    public class Settings : ISettings
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public string this[string field]
        {
            get { string value; return _values.TryGetValue(field, out value) ? value : string.Empty; }
            set { _values[field] = value; }
        }

        public void SetValueEx(string field, string value, bool persist = true, bool encrypted = false)
        {
            _values[field] = value;
        }

        public bool Exists(string field)
        {
            return _values.ContainsKey(field);
        }

        public void Apply()
        {
        }

        public void LoadFromString(string value, bool persist = true)
        {
            foreach (var line in value.Split('\n').Where(l => l.Contains("=")))
            {
                _values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            }
        }

        public string SaveToString()
        {
            return string.Join("\n", _values.Select(v => v.Key + "=" + v.Value));
        }

        public void Merge(ISettings value)
        {
            LoadFromString(value.SaveToString());
        }
    }
}
