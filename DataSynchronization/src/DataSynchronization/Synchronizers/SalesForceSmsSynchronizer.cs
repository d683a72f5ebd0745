/*
 * Gathers SMS history entries that are not yet synced and hands them to subscribers as
 * SalesForceSmsMessage objects. GetNotSynchEvent supplies the pending entries for DbId. When the
 * background work finishes, HistoryRecieved reads _historyToSynch, maps those entries and raises
 * OnNeedSynchMessages. If nothing is pending, it restarts the timer instead. The receiver reports
 * back through SMSMesageSyncEvent, which passes the returned message IDs to SetSynchInStore.
 */
using DataSynchronization.DataTransferObjects;
using DataSynchronization.Delegates;
using DataSynchronization.Interface;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataSynchronization.Synchronizers
{
    [LicenseProvider(typeof(Licensing2.LicenseBridge))]
    public class SalesForceSmsSynchronizer : BaseSynchronizer<DataStore.History>, ISmsSynchronizer
    {
        public event EventHandler<SalesForceSmsSynchArgs> OnNeedSynchMessages;

        static SalesForceSmsSynchronizer()
        {
            // Runs once, before the type is first used. LicenseManager.Validate throws a
            // LicenseException when no valid license is granted, so no instance can be created
            // without one.
            LicenseManager.Validate(typeof(SalesForceSmsSynchronizer));
        }

        public SalesForceSmsSynchronizer()
        {
            _dbTypeId = _history.HistoryMap.GetSynchronizerId(SynchronizerName.SalesForce);
            TimerInterval = 5 * 60 * 1000; // 5 minutes
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        public void SMSMesageSyncEvent(object sender, ExternalSynchArgs e)
        {
            SetSynchInStore(e.MessageIds);
        }

        protected override IEnumerable<DataStore.History> GetNotSynchEvent()
        {
            return _history.HistoryMap.GetNotSyncSmsHistory(DbId);
        }

        protected override void HistoryRecieved(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only a non-empty batch is sent. An empty batch skips the event and goes straight
            // back to the timer.
            if(_historyToSynch.Count() > 0)
            {
                var messagesForSynch = GetMessagesForSynch(_historyToSynch);
                SendMessagesToProvider(messagesForSynch);
            }
            else
            {
                StartTimerAgain();
            }            
        }

        private IEnumerable<SalesForceSmsMessage> GetMessagesForSynch(IEnumerable<DataStore.History> histories)
        {
            // ToList runs the mapping, including one email lookup per entry, once here so handlers
            // get a fixed list. An entry without Event_Time gets the current local time as
            // SendTime.
            return histories.Select(p => new SalesForceSmsMessage
            {
                Content = p.Text,
                Name = p.Contact.Display_Name,
                PhoneNumber = p.Remote_Party_Id,
                SendTime = p.Event_Time.HasValue ? p.Event_Time.Value : DateTime.Now,
                FirstName = p.Contact.First_Name,
                LastName = p.Contact.Last_Name,
                ID = p.Id,
                Email = _history.HistoryMap.GetEmailForContactFromHistory(p)
            }).ToList();
        }

        private void SendMessagesToProvider(IEnumerable<SalesForceSmsMessage> messages)
        {
            // With no subscriber, the messages go nowhere.
            if (OnNeedSynchMessages != null) OnNeedSynchMessages(this, new SalesForceSmsSynchArgs(messages));
        }
    }
}
