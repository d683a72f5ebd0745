using System.Collections.Generic;
using System.Linq;
using CommunicationProviders;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Providers.CounterPath;
using ElleLia.Enums;
using PhoneEngine;
using VellaNix;
using Xunit;

namespace Tests.CommunicationProviders
{
    // The SIP provider as SipGod and SipAccountCommander drive it, over the engine's stand-in control.
    [Collection("SipProvider")]
    public class SipCallTests
    {
        private readonly CounterPathProvider _provider = ProviderFactory.CounterPath;
        private readonly StandInPhone _phone;

        public SipCallTests()
        {
            _provider.Init(false);
            _phone = (StandInPhone)_provider.ClientClass;
            _provider.LoginAccounts(new List<global::ElleLia.Providers.IAccount> { new SipAccountCountPath("100", "pw", "pbx.test") { Default = true } });
        }

        [Fact]
        public void Account_LogsInAndOut()
        {
            string connected = null;
            AccountLogoutArgs logout = null;
            _provider.AccounttConnected += id => connected = id;
            _provider.OnAccountLogout += (s, e) => logout = e;
            var account = new SipAccountCountPath("200", "pw", "pbx.test");

            _provider.LoginAccounts(new List<global::ElleLia.Providers.IAccount> { account });
            Assert.Equal("200@pbx.test", connected);
            Assert.True(_provider.AccountIsConnected("200", "pbx.test"));
            Assert.Equal("100", _provider.CurrentSipAccount.Username);

            _provider.LogoutAccounts(new List<global::ElleLia.Providers.IAccount> { account });
            Assert.Equal("pbx.test", logout.Domain);
            Assert.False(_provider.AccountIsConnected("200", "pbx.test"));
            Assert.Equal(EAccountStatus.EAS_Ready, _provider.GetEnabledAccountStatus());
        }

        [Fact]
        public void OutgoingCall_StatesSeenThenHungUp()
        {
            IAbstractCall created = null;
            var states = new List<EnuCallStates>();
            int? disconnectCode = null;
            _provider.CreatingCall += (s, c) => { created = c; states.Add(c.State); ((SipCall)c).CallStateChanged += (o, e) => states.Add(e.State); };
            _provider.EventCallDisconnect += (code, reason) => disconnectCode = code;

            _provider.CallTo(new RemoteContact("555", "Bob"));
            var call = (SipCall)created;
            Assert.Equal("sip:555@pbx.test", call.RemoteParty.RemoteAddress);
            _phone.RemoteAnswer(call.Call);
            Assert.Same(call, LinesManager.Instance.GetCall(LinesManager.Instance.ActiveLine));

            LinesManager.Instance.HangupActiveSIP();

            Assert.Equal(new[] { EnuCallStates.Dialing, EnuCallStates.Connected, EnuCallStates.Finished }, states.ToArray());
            Assert.NotNull(disconnectCode);
            Assert.Empty(_provider.CallList);
        }

        [Fact]
        public void IncomingCall_RaisedAndAnswered()
        {
            IAbstractCall incoming = null;
            _provider.OnIncomingCall += (s, c) => incoming = c;

            _phone.Ring(_provider.CurrentSipAccount, "sip:300@pbx.test");
            var call = (SipCall)incoming;
            Assert.Equal(EnuCallStates.Incoming, call.State);

            LinesManager.Instance.UserClickOnLine(call.Line);

            Assert.Equal(EnuCallStates.Connected, call.State);
            call.HungUp();
        }

        [Fact]
        public void AttendedTransfer_JoinsTheTwoParties()
        {
            var calls = new List<SipCall>();
            _provider.CreatingCall += (s, c) => calls.Add((SipCall)c);
            _provider.CallTo(new RemoteContact("401", "A"));
            _phone.RemoteAnswer(calls[0].Call);
            Assert.False(LinesManager.Instance.IsCanTransfer(calls[0].Line));

            _provider.CallTo(new RemoteContact("402", "B"));
            _phone.RemoteAnswer(calls[1].Call);
            Assert.Equal(EnuCallStates.LocalHold, calls[0].State);
            Assert.True(LinesManager.Instance.IsCanTransfer(calls[0].Line));

            new AttendedTransfer(calls[0].Line, calls[1].Line).Execute();

            Assert.All(calls, c => Assert.Equal(EnuCallStates.Finished, c.State));
            Assert.Empty(_provider.CallList);
        }

        [Fact]
        public void Recording_PathGoesToTheCallsHistoryRecord()
        {
            IAbstractCall created = null;
            long savedFor = 0;
            string savedPath = null, error;
            _provider.CreatingCall += (s, c) => created = c;
            _provider.AddPathInHistory = (id, path) => { savedFor = id; savedPath = path; };
            _provider.StopRecord(1, out error);
            Assert.NotEmpty(error);

            _provider.CallStart(42, 3, "601");
            _phone.RemoteAnswer(((SipCall)created).Call);
            _provider.StartRecord(3, "/tmp/call.wav");
            Assert.True(CounterPathProvider.IsRecordingNow);
            _provider.StopRecord(3, out error);

            Assert.Equal(string.Empty, error);
            Assert.Equal(42, savedFor);
            Assert.Equal("/tmp/call.wav", savedPath);
            Assert.Null(_phone.Recording);
            created.HungUp();
        }

        [Fact]
        public void ParseNumber_DropsSchemeAndOwnDomainOnly()
        {
            var account = _provider.CurrentSipAccount;
            Assert.Equal("555", _provider.ParseNumber("sip:555@pbx.test", account));
            Assert.Equal("555@other.test", _provider.ParseNumber("sip:555@other.test", account));
        }
    }
}
