using System;
using System.Linq;
using System.Threading;
using DataStore.Operations;
using DataSynchronization;
using DataSynchronization.PutToHistoryQueue;
using DataSynchronization.Synchronizers;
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
        public void SalesForceSmsSynchronizerIsRefusedWithoutALicence()
        {
            var error = Assert.Throws<TypeInitializationException>(() => new SalesForceSmsSynchronizer());
            Assert.IsType<System.ComponentModel.LicenseException>(error.InnerException);
        }
    }
}
