using System.Collections.Generic;
using System.Linq;
using CommunicationProviders;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Providers.CounterPath;
using DataStore.Operations;
using ElleLia.Enums;
using PhoneEngine;
using Xunit;

namespace Tests.GUILyncSip
{
    /// <summary>
    /// Calls' history as SipGod hands it on to MainWindow.OnHistoryCallback, over the engine's stand-in. SipGod's own
    /// dialling is in SipGodTests. SIP accounts stay behind the licence
    /// (SipAccountCommander.IsAllowed): the account is logged in at the provider, behind it.
    /// </summary>
    [Collection("DataStore")]
    public class SipCallHistoryTests : System.IDisposable
    {
        private readonly CounterPathProvider _provider = ProviderFactory.CounterPath;
        private readonly StandInPhone _phone;
        private readonly List<IAbstractCall> _history = new List<IAbstractCall>();
        private readonly SipAccountCountPath _account = new SipAccountCountPath("700", "pw", "history.test") { Default = true };

        public SipCallHistoryTests(Tests.DataStore.StoreFixture fixture)
        {
            _provider.Init(false);
            _phone = (StandInPhone)_provider.ClientClass;
            _provider.LoginAccounts(new List<global::ElleLia.Providers.IAccount> { _account });
            _provider.OnHistory += OnHistoryCallback;
        }

        public void Dispose()
        {
            _provider.OnHistory -= OnHistoryCallback;
            _provider.LogoutAccounts(new List<global::ElleLia.Providers.IAccount> { _account });
        }

        /// <summary>What MainWindow.OnHistoryCallback (WPF) does with a call new to the history: its row, then CallStart.</summary>
        private void OnHistoryCallback(object sender, string message, System.DateTime time)
        {
            var call = (IAbstractCall)sender;
            _history.Add(call);
            var address = _provider.ParseNumber(call.RemoteParty.RemoteAddress, _provider.CurrentSipAccount);
            var row = ContactListMethods.Instance.HistoryMap.AddCall("SipCallHistoryTests", BuddyType.SIP.ToString(), address,
                call.RemoteParty.Id, time, call.Duration, call.CallType.ToString().ToUpper());
            _provider.CallStart(row, call.LineNum, address);
        }

        [Fact]
        public void AFinishedCallGetsItsHistoryRow()
        {
            _provider.CallTo(new RemoteContact("555", "Bob"));
            var call = _provider.CallList.Values.Single();
            _phone.RemoteAnswer(call.Call);
            call.HungUp();

            Assert.Same(call, _history.Single());
            Assert.Equal(EnuCallTypes.Outgoing, call.CallType);
            Assert.True(call.HistoryId > 0);
            Assert.Empty(_provider.CallList);
        }

        [Fact]
        public void AnUnansweredIncomingCallIsMissed()
        {
            IAbstractCall missed = null;
            _provider.EventCallMissed += (s, c) => missed = c;
            _phone.RemoteHangup(_phone.Ring(_provider.CurrentSipAccount, "sip:556@history.test"));

            Assert.Same(missed, _history.Single());
            Assert.Equal(EnuCallTypes.Missed, missed.CallType);
        }

        /// <summary>At engine start SipGod (ComPhoneOnPhoneStartedinThread) fills each profile's unset devices from the engine's.</summary>
        [Fact]
        public void EngineStart_FillsTheProfilesDevicesFromTheEngine()
        {
            global::GarviDex.TorbeLioManager.COM_Phone = (AxVellaNix.AxPhone)_provider.ClientClass;
            var audio = new global::GarviDex.Objects.TorbeLioAudioVideo();
            audio.SetDefaultDevices();
            Assert.False(string.IsNullOrEmpty(audio.HeadsetSpeaker));
            Assert.False(string.IsNullOrEmpty(audio.HeadsetMicrophone));
        }
    }
}
