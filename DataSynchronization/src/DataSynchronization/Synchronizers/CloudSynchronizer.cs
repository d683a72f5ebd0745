using DataSynchronization.DataTransferObjects;
using DataSynchronization.Delegates;
using DataSynchronization.Interface;
using NLog;
using ElleLia.SoapEngine.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SKP = ElleLia.SoapEngine;
using DataStore;

namespace DataSynchronization.Synchronizers {
    public class CloudSynchronizer :  BaseSynchronizer<History>, ICallSynchronizer, ISmsSynchronizer, IMessageSynchronizer {
        public event EventHandler<CloudMessageSynchArgs> OnNeedSynchMessages;

        public CloudSynchronizer() {
            _dbTypeId = _history.HistoryMap.GetSynchronizerId(SynchronizerName.Cloud);
            TimerInterval = 300000; // 5 min
        }

        protected override IEnumerable<History> GetNotSynchEvent() {
            return _history.HistoryMap.GetNotSyncHistory(_dbTypeId);
        }

        protected override void HistoryRecieved(object sender, RunWorkerCompletedEventArgs e) {
            if(_historyToSynch.Count() > 0) {
                var messages = GetMessagesForSynch(_historyToSynch);
                if(messages.Any() == true) {
                    SendMessagesToProvider(messages);
                } else {
                    StartTimerAgain();
                }
            } else {
                StartTimerAgain();
            }
        }

        private void SendMessagesToProvider(IEnumerable<CloudSynchMessage> messages) {
            if(OnNeedSynchMessages != null) {
                OnNeedSynchMessages(this, new CloudMessageSynchArgs(messages));
            }
        }

        public void SMSMesageSyncEvent(object sender, SKP.EventHandlers.ExternalSynchArgs e) {
            SetSynchInStore(e.MessageIds);
        }

        public void CloudEventSync(object sender, CloudSyncArgs e) {
            SetSynchInStore(e.EventGuids);
        }

        private IEnumerable<CloudSynchMessage> GetMessagesForSynch(IEnumerable<History> histories) {
            return histories.Where(p => p.Guid != null).Select(p => {
                var message = new CloudSynchMessage {
                    HistoryId = p.Id,
                    Id = new Guid(p.Guid),
                    Account = p.Account,
                    BuddyType = p.Buddy_Types.Id,
                    EventType = p.Event_Type
                };
                message.EventDirection = p.Event_Status;
                message.RemotePartyName = p.Remote_Party_Id;
                message.ContactName = p.Contact != null ? p.Contact.Display_Name : string.Empty;
                message.EventTime = p.Event_Time ?? DateTime.Now;
                message.RecordPath = p.record_path;
                message.Duration = p.Duration ?? 0;
                message.Text = p.Text;
                return message;
            }).ToList();
        }
    }
}
