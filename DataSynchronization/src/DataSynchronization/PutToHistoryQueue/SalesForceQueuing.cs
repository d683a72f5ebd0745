using DataSynchronization.Queues;
using ElleLia.SoapEngine.Data;

namespace DataSynchronization.PutToHistoryQueue {
    public class SalesForceQueuing : BaseQueuing {
        public SalesForceQueuing() {
            _synchronizerId = _history.GetSynchronizerId(SynchronizerName.SalesForce);
        }
    }
}
