using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using DataStore.Operations;
using DataSynchronization;
using DataSynchronization.DataTransferObjects;
using DataSynchronization.Delegates;
using DataSynchronization.PutToHistoryQueue;
using DataSynchronization.Synchronizers;
using ElleLia.Common;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;
using Tests.DataStore;
using Xunit;

namespace Tests.DataSynchronization
{
    [Collection("DataStore")]
    public class SynchronizerTests
    {
        public SynchronizerTests(StoreFixture fixture)
        {
        }

        [Fact]
        public void CallSynchronizerSendsQueuedCallAndMarksItSynced()
        {
            var history = ContactListMethods.Instance.HistoryMap;
            history.CheckOrAddSynchronizerType(SynchronizerName.Groupwise);
            var id = history.AddCall("Me", "SIP", "+4930123", 0, DateTime.Now, 42, "M");

            var manager = new SynchronizationManager();
            manager.AddEnqueueObject(new GroupWiseQueuing());
            manager.AddHistoryItemToSynch(id);

            var synchronizer = new MailCallSynchronizer(SynchronizerName.Groupwise);
            Assert.Contains(history.GetNotSyncCallHistory(synchronizer.DbId), h => h.Id == id);

            SynchronizeCallMessage sent = null;
            var done = new ManualResetEventSlim();
            synchronizer.OnNeedSynchMessages += (s, e) => { sent = e.Messages.SingleOrDefault(m => m.CallIDPhone == id); done.Set(); };
            manager.AddSynchronizer(synchronizer);
            manager.CallSynch();
            Assert.True(done.Wait(20000));
            Assert.Equal("+4930123", sent.PhoneNumber);
            Assert.Equal(CallType.Out, sent.TypeCall);

            synchronizer.CallSync(this, new ExternalSynchArgs(true, new[] { id }));
            Assert.DoesNotContain(history.GetNotSyncCallHistory(synchronizer.DbId), h => h.Id == id);
            synchronizer.Dispose();
        }

        [Fact]
        public void CloudSynchronizerResendsNothingWhileTheStoreFailsAndFetchesAgainAfterIt()
        {
            var history = ContactListMethods.Instance.HistoryMap;
            history.CheckOrAddSynchronizerType(SynchronizerName.Cloud);
            var first = history.AddCall("Me", "SIP", "+4930555", 0, DateTime.Now, 3, "M");
            new CloudQueuing().PutHistoryToSynch(first);

            var synchronizer = new CloudSynchronizer { TimerInterval = 100 };
            var batches = new BlockingCollection<CloudSynchMessage[]>();
            synchronizer.OnNeedSynchMessages += (s, e) => batches.Add(e.Messages.ToArray());
            synchronizer.ProceedEvents();
            CloudSynchMessage[] batch;
            Assert.True(batches.TryTake(out batch, 20000));
            Assert.Contains(batch, m => m.HistoryId == first);
            synchronizer.CloudEventSync(this, new CloudSyncArgs(batch.Select(m => m.Id).ToList()));
            var second = history.AddCall("Me", "SIP", "+4930556", 0, DateTime.Now, 4, "M");
            new CloudQueuing().PutHistoryToSynch(second);

            // The store's folder is away for a while, so each fetch fails until it is back.
            var folder = Path.GetDirectoryName(ApplicationFolders.DBPath);
            Directory.Move(folder, folder + ".away");
            try
            {
                synchronizer.ProceedEvents();
                Assert.False(batches.TryTake(out batch, 3000));
            }
            finally
            {
                Directory.Move(folder + ".away", folder);
            }
            Assert.True(batches.TryTake(out batch, 20000));
            Assert.Contains(batch, m => m.HistoryId == second);
            synchronizer.Dispose();
        }

        [Fact]
        public void SalesForceSmsSynchronizerIsRefusedWithoutALicence()
        {
            var error = Assert.Throws<TypeInitializationException>(() => new SalesForceSmsSynchronizer());
            Assert.IsType<System.ComponentModel.LicenseException>(error.InnerException);
        }
    }
}
