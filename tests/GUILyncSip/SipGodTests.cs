using System.Collections.Generic;
using System.Linq;
using CommunicationProviders;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Providers.CounterPath;
using GUI.Accounts;
using Tests.GUISkype;
using Xunit;

namespace Tests.GUILyncSip
{
    /// <summary>
    /// SipGod started as MainWindow.InitCountPath does, over the engine's stand-in. SIP accounts stay behind the licence
    /// (SipAccountCommander.IsAllowed): the account is logged in at the provider, behind it. The facade's pop-ups and
    /// presence end in WPF, which Mono can't load (EndsInWpf).
    /// </summary>
    [Collection("DataStore")]
    public class SipGodTests : System.IDisposable
    {
        private readonly SipGod _god = new SipGod(null, AccountStatusCommandFactory.Instance);
        private readonly SipAccountCountPath _account = new SipAccountCountPath("4711", "pw", "sip.contoso.test") { Default = true };

        public SipGodTests(Tests.DataStore.StoreFixture fixture)
        {
            GUI.DeviceController.AudioDeviceProxy.Init(Tests.GUIProfile.ClientProfile.Load().Profile);
            _god.Init();
            SkypeGodTests.EndsInWpf(() => ProviderFactory.CounterPath.LoginAccounts(new List<global::ElleLia.Providers.IAccount> { _account }));
        }

        /// <summary>The facade leaves the shared provider, whose engine it shuts down, for the other tests.</summary>
        public void Dispose()
        {
            _god.Shutdown();
            SkypeGodTests.LeaveProvider(ProviderFactory.CounterPath, _god);
        }

        [Fact]
        public void CallTo_DialsAndRaisesTheHistoryAtHangUp()
        {
            var history = new List<object>();
            _god.OnHistory += (sender, message, time) => history.Add(sender);

            SkypeGodTests.EndsInWpf(() => _god.CallTo(new RemoteContact("0301234567", string.Empty)));
            var call = ProviderFactory.CounterPath.CallList.Values.Single();
            Assert.Equal(global::VellaNix.ECallStatus.ECS_Ringback, call.Call.Status);
            Assert.Equal("sip:0301234567@sip.contoso.test", call.Call.RemoteAddress);

            call.HungUp();
            Assert.Same(call, history.Single());
        }
    }
}
