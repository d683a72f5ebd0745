using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NLog;
using DataSynchronization.Interface;
using DataStore;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;

namespace DataSynchronization.Synchronizers
{
    public class MailSmsSynchronizer : BaseSynchronizer<History>, ISmsSynchronizer
    {
        public MailSmsSynchronizer(string synchronizerName)
        {
            _dbTypeId = _history.HistoryMap.GetSynchronizerId(synchronizerName);
            this.TimerInterval = 300000;
        }

        protected override void HistoryRecieved(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_historyToSynch.Count() > 0)
            {
                var data = GetMessagesForSynch(_historyToSynch);
                SendMesagesToProvider(data);
            }
            else
            {
                StartTimerAgain();
            }
        }

        protected override IEnumerable<History> GetNotSynchEvent()
        {
            return _history.HistoryMap.GetNotSyncSmsHistory(this.DbId);
        }

        private IEnumerable<SynchronizeSmsMessage> GetMessagesForSynch(IEnumerable<History> histories)
        {
            return histories.Select(p => new SynchronizeSmsMessage
            {
                Content = p.Text,
                Name = p.Contact != null ? p.Contact.Display_Name : string.Empty,
                PhoneNumber = p.Remote_Party_Id,
                Time = p.Event_Time.HasValue ? p.Event_Time.Value : DateTime.Now,
                ID = p.Id
            }).ToList();
        }

        public event EventHandler<EnvelopeMessageSynchArgs<SynchronizeSmsMessage>> OnNeedSynchMessages;

        private void SendMesagesToProvider(IEnumerable<SynchronizeSmsMessage> messages)
        {
            if (this.OnNeedSynchMessages != null)
                this.OnNeedSynchMessages(this, new EnvelopeMessageSynchArgs<SynchronizeSmsMessage>(messages));
        }

        public void SMSMesageSyncEvent(object sender, ExternalSynchArgs e)
        {
            SetSynchInStore(e.MessageIds);
        }
    }
}
