using DataSynchronization.Queues;
using ElleLia.SoapEngine.Data;

namespace DataSynchronization.PutToHistoryQueue {
    public class GroupWiseQueuing : BaseQueuing {
        public GroupWiseQueuing() {
            _synchronizerId = _history.GetSynchronizerId(SynchronizerName.Groupwise);
        }
    }
}
