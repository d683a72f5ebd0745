using DataSynchronization.Interface;
using DataStore.HistoryProcessing;
using DataStore.Operations;

namespace DataSynchronization.Queues {
    public abstract class BaseQueuing : IPutToSynchronize {
        protected long _synchronizerId;
        protected readonly HistoryMap _history;

        protected BaseQueuing() {
            _history = ContactListMethods.Instance.HistoryMap;
        }

        public void PutHistoryToSynch(long historyId) {
            _history.PutHistoryToSync(historyId, _synchronizerId);
        }

        public void PutGChatHistoryToSynch(long idGChatHistory) {
            ContactListMethods.Instance.GChatHistoryMap.PutHistoryToSync(idGChatHistory, _synchronizerId);
        }
    }
}
