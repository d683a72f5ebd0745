using DataSynchronization.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Timers;
using NLog;
using DataStore.Operations;

namespace DataSynchronization.Synchronizers {
    public abstract class BaseSynchronizer<T>  : ISynchronize, IDisposable{

        protected System.Timers.Timer _timer;
        protected readonly ContactListMethods _history;
        protected BackgroundWorker _getHistoryWorker;
        protected long _dbTypeId;
        protected IEnumerable<T> _historyToSynch;
        protected bool _disposed;

        protected readonly Logger RLogger;

        protected abstract void HistoryRecieved(object sender, RunWorkerCompletedEventArgs e);

        protected abstract IEnumerable<T> GetNotSynchEvent();

        public int TimerInterval { set { _timer.Interval = value; } }
        public long DbId { get { return _dbTypeId; } }

        protected BaseSynchronizer() {
            _history = ContactListMethods.Instance;
            RLogger = LogManager.GetCurrentClassLogger();
            _timer = new System.Timers.Timer();
            _timer.Elapsed += TimerTick;
            _getHistoryWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _getHistoryWorker.DoWork += GetHistoryFromBase;
            _getHistoryWorker.RunWorkerCompleted += HistoryRecieved;
        }

        private void TimerTick(object sender, ElapsedEventArgs e) {
            this.ProceedEvents();
        }

        protected void GetHistoryFromBase(object sender, DoWorkEventArgs e) {
            try {
                _historyToSynch = this.GetNotSynchEvent();
            } catch (Exception ex) {
                RLogger.Error(ex);
                _historyToSynch = new List<T>();
            }
        }

        public void StartSynchronization() {
            if (_timer != null) {
                _timer.Start();
                this.ProceedEvents();
            }
        }

        public void StopSynchronization() {
            if (_timer != null) {
                _timer.Stop();
            }
        }

        public void ProceedEvents() {
            try {
                if (_timer != null) {
                    _timer.Stop();
                }
                if (_getHistoryWorker != null && !_getHistoryWorker.IsBusy) {
                    _getHistoryWorker.RunWorkerAsync();
                }
            } catch (Exception ex) {
                RLogger.Error(ex);
            }
        }

        protected void SetSynchInStore(IEnumerable<long> eventsId) {
            _history.HistoryMap.SetHistoryItemSynch(DbId, eventsId);
        }

        protected void SetSynchInStore(IEnumerable<Guid> eventsGuid) {
            _history.HistoryMap.SetHistoryItemSynch(DbId, eventsGuid);
        }

        public void SynchronizationCompleted(object sender, EventArgs args) {
            this.StartTimerAgain();
        }

        protected void StartTimerAgain() {
            if (_timer != null && _timer.Enabled != true) {
                _timer.Start();
            }
        }
       
        public virtual void Dispose() {
            Dispose(true);
        }

        private void Dispose(bool disposing) {
            if(_disposed != true) {
                if(disposing == true) {
                    if(_getHistoryWorker != null) {
                        _getHistoryWorker.CancelAsync();
                        _getHistoryWorker.DoWork -= GetHistoryFromBase;
                        _getHistoryWorker.RunWorkerCompleted -= HistoryRecieved;
                        _getHistoryWorker.Dispose();
                        _getHistoryWorker = null;
                    }
                    if (_timer != null) {
                        _timer.Stop();
                        _timer.Elapsed -= TimerTick;
                        _timer.Dispose();
                        _timer = null;
                    }
                }
                _disposed = true;
            }
        }
    }
}
