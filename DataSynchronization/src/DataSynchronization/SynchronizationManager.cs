using DataSynchronization.Interface;
using System.Collections.Generic;
using System.Linq;

namespace DataSynchronization {
    public class SynchronizationManager {
        private List<ISynchronize> _synchronizers;
        private List<IPutToSynchronize> _enqueueObjects;

        public SynchronizationManager() {
            _synchronizers = new List<ISynchronize>();
            _enqueueObjects = new List<IPutToSynchronize>();
        }

        public void AddSynchronizer(ISynchronize synch) {
            _synchronizers.Add(synch);
        }

        public void AddEnqueueObject(IPutToSynchronize enqueueObject) {
            _enqueueObjects.Add(enqueueObject);
        }

        public void RemoveAllSynchronizers() {
            _synchronizers.Clear();
        }

        public void RemoveAllEnqueueObjects() {
            _enqueueObjects.Clear();
        }

        public void SmsSynch() {
            var smsSynchrinizers = _synchronizers.OfType<ISmsSynchronizer>().ToList();
            foreach(var synchronizer in smsSynchrinizers) {
                synchronizer.ProceedEvents();
            }
        }

        public void CallSynch() {
            var callSynchronizers = _synchronizers.OfType<ICallSynchronizer>().ToList();
            foreach(var synchronizer in callSynchronizers) {
                synchronizer.ProceedEvents();
            }
        }

        public void InstantMessagesSynch() {
            var messageSynchrinizers = _synchronizers.OfType<IMessageSynchronizer>().ToList();
            foreach(var synchronizer in messageSynchrinizers) {
                synchronizer.ProceedEvents();
            }
        }

        public void AddHistoryItemToSynch(long historyId) {
            foreach(var enqueue in _enqueueObjects) {
                enqueue.PutHistoryToSynch(historyId);
            }
        }

        public void AddGChatHistoryToSynch(long idGChatHistory) {
            foreach (var enqueue in _enqueueObjects) {
                enqueue.PutGChatHistoryToSynch(idGChatHistory);
            }
        }

        public void StartSynchronization() {
            foreach(var synch in _synchronizers) {
                synch.StartSynchronization();
            }
        }

        public void StopSynchronization() {
            foreach(var synch in _synchronizers) {
                synch.StopSynchronization();
            }
        }
    }
}
