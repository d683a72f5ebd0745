using DataSynchronization.DataTransferObjects;
using DataSynchronization.Interface;
using NLog;
using ElleLia.Enums;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SKP = ElleLia.SoapEngine;
using DataStore;
using DataStore.Operations;

namespace DataSynchronization.Synchronizers {
    public class GroupChatMessageSynchronizer : BaseSynchronizer<GChatHistory> {
        public event EventHandler<EnvelopeMessageSynchArgs<SynchronizeGChatMessage>> OnNeedSynchMessages;
        private static readonly Logger _logger;

        static GroupChatMessageSynchronizer() {
            _logger = LogManager.GetCurrentClassLogger();
        }

        public GroupChatMessageSynchronizer(string synchronizerName) {
            _dbTypeId = _history.HistoryMap.GetSynchronizerId(synchronizerName);
        }

        protected override void HistoryRecieved(object sender, RunWorkerCompletedEventArgs e) {
            if(_historyToSynch.Any() == true) {
                var messages = GetGChatMessagesForSynch(_historyToSynch);
                SendMesagesToProvider(messages);
            } else {
                StartTimerAgain();
            }
        }

        private IEnumerable<SynchronizeGChatMessage> GetGChatMessagesForSynch(IEnumerable<GChatHistory> histories) {
            var messages = new List<SynchronizeGChatMessage>();
            foreach(var history in histories) {
                var note = string.IsNullOrEmpty(history.Note) ? string.Empty : history.Note;
                var synchroniseMessage = new SynchronizeGChatMessage(history.Id, history.GChatName, history.Start, note);
                synchroniseMessage.Messages = GetGChatHistoryMessages(history.Id);
                messages.Add(synchroniseMessage);
            }
            return messages;
        }

        private List<GChatMessageDetails> GetGChatHistoryMessages(long gChatHistoryId) {
            var messagesDetails = new List<GChatMessageDetails>();
            var messages = _history.GChatHistoryMap.GetHistoryMessagesForSynchronize(gChatHistoryId);
            foreach(var message in messages) {
                var details = new GChatMessageDetails(message.Id,
                                                    message.GChatParticipant.Name == null ? String.Empty : message.GChatParticipant.Name,
                                                    message.MessageTime,
                                                    message.Message,
                                                    message.GChatParticipant.MyMark.Value == true ? BuddyType.MyGChat.ToString() :
                                                    message.GChatParticipant.Buddy_Types.Buddy_Type_Title.ToString());
                details.SetMessageTypeIsOutgoing(message.GChatParticipant.MyMark.Value);
                messagesDetails.Add(details);
            }
            return messagesDetails;
        }


        protected override IEnumerable<GChatHistory> GetNotSynchEvent() {
            return _history.GChatHistoryMap.GetNotSyncGroupChatHistory(DbId);
        }

        private void SendMesagesToProvider(IEnumerable<SynchronizeGChatMessage> messages) {
            if(OnNeedSynchMessages != null) {
                OnNeedSynchMessages(this, new EnvelopeMessageSynchArgs<SynchronizeGChatMessage>(messages));
            }
        }

        public void GChatMessageSynchronized(object sender, ExternalSynchArgs e) {
            SetSynchInStore(e.GChatHistoryID, e.MessageIds);
        }

        private void SetSynchInStore(long gchatHistoryID, IEnumerable<long> eventsId) {
            _history.GChatHistoryMap.SetHistoryItemSynch(DbId, gchatHistoryID, eventsId);
        }
    }
}
