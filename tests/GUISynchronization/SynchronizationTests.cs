using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CloudHistoryService;
using DataStore.Operations;
using ElleLia.Enums;
using GUI.Synchronization;
using GWConnect2;
using MsExchangeDriver;
using ImHistoryItem = global::QualeZa.Concrete.ImHistoryItem;
using Tests.DataStore;
using Tests.GUIProfile;
using Xunit;

namespace Tests.GUISynchronization
{
    [Collection("DataStore")]
    public class SynchronizationTests
    {
        public SynchronizationTests(StoreFixture fixture)
        {
        }

        private static object Internal(string type, string member)
        {
            var t = typeof(SynchronizationManagerFactory).Assembly.GetType(type);
            var property = t.GetProperty(member);
            return property != null ? property.GetValue(null) : t.GetMethod(member).Invoke(null, null);
        }

        private static int[] FreePorts()
        {
            var probes = new[] { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
            Array.ForEach(probes, p => p.Start());
            var ports = probes.Select(p => ((IPEndPoint)p.LocalEndpoint).Port).ToArray();
            Array.ForEach(probes, p => p.Stop());
            return ports;
        }

        [Fact]
        public void StartedSynchronisationTakesANewChatMessageToTheCloud()
        {
            // Mono's WCF leaves a finished transaction scope on the thread whose message loop runs its callbacks:
            // the client's work runs on a thread of its own, so the next store tests don't meet it.
            ClientProfile.Load();
            Exception failure = null;
            var thread = new Thread(() => { try { SynchroniseOnThisThread(); } catch (Exception ex) { failure = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        private static void SynchroniseOnThisThread()
        {
            var ports = FreePorts();
            var url = "net.tcp://127.0.0.1:" + ports[0] + "/GwtalkHistory.svc";
            var profile = ClientProfile.Load();
            profile.Profile.GWTalkAcc.UserID = "carol";
            profile.Profile.GWTalkAcc.Password = "pw";
            profile.Profile.Synchronization.CloudImSynchEnabled = true;
            // The client's own setting points the cloud history service at this machine.
            ((SettingsBase)Internal("GUI.Properties.Settings", "Default"))["HistoryServiceUrl"] = url;

            using (new CloudServicesHost(url, "net.tcp://127.0.0.1:" + ports[1] + "/LicenseManager.svc"))
            {
                var manager = SynchronizationManagerFactory.Instance.InitSynchronizeManager(GWManager.Instance,
                    (global::QualeZa.Abstract.IHistoryService)Internal("GUI.CloudWeb.HistoryServiceImplFactory", "HistoryService"), null,
                    ExchangeManager.Instance, profile.Profile);
                var store = ContactListMethods.Instance;
                try
                {
                    store.HistoryMap.AddMessage("Carol", BuddyType.Lync.ToString(), "erin@lync.test", 0,
                        BuddyType.Chat.ToString(), "Outgoing", DateTime.Now, "see you in the cloud", 0, 0);

                    // Asked again while the start's first pass may still be reading the store; the
                    // synchronizer's completion comes through this thread's message loop, as on the client's UI thread.
                    var watch = Stopwatch.StartNew();
                    while (!HistoryStore.Items.Any(i => i.RemotePartyName == "erin@lync.test") && watch.ElapsedMilliseconds < 30000)
                    {
                        manager.InstantMessagesSynch();
                        Thread.Sleep(200);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    var item = HistoryStore.Items.OfType<ImHistoryItem>().Single(i => i.RemotePartyName == "erin@lync.test");
                    Assert.Equal("see you in the cloud", item.Message);
                }
                finally
                {
                    // The other store tests queue their history themselves.
                    manager.StopSynchronization();
                    store.HistoryMap.OnAddToSynchEvent -= SynchronizationManagerFactory.Instance.OnEventAddToHistoryForSynchronization;
                    store.GChatHistoryMap.OnAddToSynchEvent -= SynchronizationManagerFactory.Instance.OnEventAddToGChatHistoryForSynchronization;
                }
            }
        }
    }
}
