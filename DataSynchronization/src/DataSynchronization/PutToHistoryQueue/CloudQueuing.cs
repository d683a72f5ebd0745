using DataSynchronization.Queues;
using ElleLia.SoapEngine.Data;

namespace DataSynchronization.PutToHistoryQueue {
    public class CloudQueuing : BaseQueuing {
        public CloudQueuing() {
            _synchronizerId = _history.GetSynchronizerId(SynchronizerName.Cloud);
        }
    }
}
