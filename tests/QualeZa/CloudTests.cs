using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using CloudHistoryService;
using DataStore.Operations;
using DataSynchronization.PutToHistoryQueue;
using DataSynchronization.Synchronizers;
using ElleLia.SoapEngine.Data;
using QualeZa.Args;
using QualeZa.Concrete;
using Tests.DataStore;
using Xunit;

namespace Tests.QualeZa
{
    [Collection("DataStore")]
    public class CloudTests
    {
        private const string HistoryUrl = "net.tcp://127.0.0.1:8751/GwtalkHistory.svc";
        private const string LicenseUrl = "net.tcp://127.0.0.1:8752/LicenseManager.svc";

        public CloudTests(StoreFixture fixture)
        {
        }

        [Fact]
        public void UnsyncedHistoryIsUploadedToTheCloudAndMarkedSynced()
        {
            var history = ContactListMethods.Instance.HistoryMap;
            history.CheckOrAddSynchronizerType(SynchronizerName.Cloud);
            var id = history.AddCall("Me", "SIP", "+4930999", 0, DateTime.Now, 7, "H");
            new CloudQueuing().PutHistoryToSynch(id);
            using (new CloudServicesHost(HistoryUrl, LicenseUrl))
            {

                var service = new HistoryServiceImpl(HistoryUrl, "127.0.0.1") { Username = "user", Password = "pw", AccountName = "Me" };
                var synchronizer = new CloudSynchronizer();
                var done = new ManualResetEventSlim();
                service.OnMessageSynchronized += synchronizer.CloudEventSync;
                service.OnMessageSynchronized += (s, e) => done.Set();
                synchronizer.OnNeedSynchMessages += service.CloudSynchMessages;
                synchronizer.ProceedEvents();

                Assert.True(done.Wait(30000));
                var stored = HistoryStore.Items.OfType<CallHistoryItem>().Single(i => i.RemotePartyName == "+4930999");
                Assert.Equal(EventStatus.Incoming, stored.EventStatus);
                Assert.Equal(7, stored.Duration);
                Assert.DoesNotContain(history.GetNotSyncHistory(synchronizer.DbId), h => h.Id == id);
                synchronizer.Dispose();
            }
        }

        [Fact]
        public void CloudLicenceCheckIsRefused()
        {
            using (new CloudServicesHost("net.tcp://127.0.0.1:8753/GwtalkHistory.svc", "net.tcp://127.0.0.1:8754/LicenseManager.svc"))
            {
                var client = new LicenseManagerClient(new NetTcpBinding(), new EndpointAddress("net.tcp://127.0.0.1:8754/LicenseManager.svc"));
                var license = new CloudLicense(client);
                LicenseCheckerArgs answer = null;
                var done = new ManualResetEventSlim();
                license.LicenseRespounce += (s, e) => { answer = e; done.Set(); };
                license.CheckLicenseAsync("user", "pw");

                Assert.True(done.Wait(20000));
                Assert.True(answer.Error);
                Assert.Null(answer.Key);
            }
        }
    }
}
