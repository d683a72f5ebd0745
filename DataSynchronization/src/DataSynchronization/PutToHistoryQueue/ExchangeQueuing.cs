using DataSynchronization.Queues;
using DataStore.Operations;
using ElleLia.SoapEngine.Data;

namespace DataSynchronization.PutToHistoryQueue {
    public class ExchangeQueuing : BaseQueuing {
        public ExchangeQueuing() {
            _synchronizerId = ContactListMethods.Instance.HistoryMap.GetSynchronizerId(SynchronizerName.MsExchange);
        }
    }
}
