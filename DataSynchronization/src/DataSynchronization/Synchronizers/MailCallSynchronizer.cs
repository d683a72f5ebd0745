using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DataSynchronization.Interface;
using DataStore;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;

namespace DataSynchronization.Synchronizers
{
    public class MailCallSynchronizer : BaseSynchronizer<History>, ICallSynchronizer
    {
        public MailCallSynchronizer(string synchronizerName)
        {
            _dbTypeId = _history.HistoryMap.GetSynchronizerId(synchronizerName);
            TimerInterval = 300000;
        }

        protected override void HistoryRecieved(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_historyToSynch.Count() > 0)
            {
                var messages = GetMessagesForSynch(_historyToSynch);
                SendMesagesToProvider(messages);
            }
            else
                StartTimerAgain();
        }

        protected override IEnumerable<History> GetNotSynchEvent()
        {
            return _history.HistoryMap.GetNotSyncCallHistory(DbId);
        }

        private IEnumerable<SynchronizeCallMessage> GetMessagesForSynch(IEnumerable<History> histories)
        {
            //список сообщений для преобразования в формат синхронизации
            return histories.Select(p => new SynchronizeCallMessage
                                             {
                                                 RemoteName = p.Contact != null ? p.Contact.Display_Name : p.Remote_Party_Id,
                                                 PhoneNumber = p.Remote_Party_Id,
                                                 Duration = p.Duration ?? 0,
                                                 Begin = p.Event_Time != null ? (DateTime)p.Event_Time : DateTime.Now,
                                                 Note = p.Text,
                                                 CallIDPhone = p.Id,
                                                 TypeCall = (CallType)GetCallType(p.Event_Status),
                                                 PathRecord = GetRecordPath(p.record_path),
                                                 ProtocolType = p.Buddy_Types.Buddy_Type_Title,
                                                 NeedSync = Convert.ToBoolean(p.NeedSync)
                                             }).ToList();
        }

        private int GetCallType(string type)
        {
            switch (type)
            {
                case "H":
                    return 1;
                case "M":
                    return 2;
                case "B":
                    return 3;
                default:
                    throw new NotImplementedException("Unknown call type in DB");
            }
        }

        private string GetRecordPath(string path)
        {
            var recordPath = string.Empty;

            if (NeedToSynchRecords)
                recordPath = !string.IsNullOrEmpty(path) ? path : string.Empty;
            return recordPath;
        }

        public bool NeedToSynchRecords { get; set; }

        public event EventHandler<EnvelopeMessageSynchArgs<SynchronizeCallMessage>> OnNeedSynchMessages;

        private void SendMesagesToProvider(IEnumerable<SynchronizeCallMessage> messages)
        {
            if (OnNeedSynchMessages != null)
                OnNeedSynchMessages(this, new EnvelopeMessageSynchArgs<SynchronizeCallMessage>(messages));
        }

        /// <summary>
        /// The call sync.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The call sync answer info
        /// </param>
        public void CallSync(object sender, ExternalSynchArgs e)
        {
            SetSynchInStore(e.MessageIds);
        }
    }
}
