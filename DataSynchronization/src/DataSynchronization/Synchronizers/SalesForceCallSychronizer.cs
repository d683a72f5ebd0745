using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DataSynchronization.Delegates;
using DataSynchronization.Interface;
using DataStore;
using DataSynchronization.DataTransferObjects;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;


namespace DataSynchronization.Synchronizers
{
    public class SalesForceCallSychronizer : BaseSynchronizer<History>, ICallSynchronizer
    {
        public SalesForceCallSychronizer()
        {
            _dbTypeId = _history.HistoryMap.GetSynchronizerId(SynchronizerName.SalesForce);
            this.TimerInterval = 300000;
        }

        public event EventHandler<SalesForceSynchCallsArgs> OnNeedSynchMessages;

        protected override void HistoryRecieved(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_historyToSynch.Count() > 0)
            {
                var data = GetMessagesForSynch(_historyToSynch);
                SendCallsToProvider(data);
            }
            else
            {
                StartTimerAgain();
            }
        }

        protected override IEnumerable<History> GetNotSynchEvent()
        {
            return _history.HistoryMap.GetNotSyncCallHistory(this.DbId);
        }

        private IEnumerable<SalesForceSynchCall> GetMessagesForSynch(IEnumerable<History> histories)
        {
            return histories.Select(p =>
            {

                var call = new SalesForceSynchCall
                {
                    RemotePartyID = p.Remote_Party_Id,
                    RemoteName = p.Contact != null ? p.Contact.Display_Name : p.Remote_Party_Id,
                    Firstname = p.Contact != null ? p.Contact.First_Name : string.Empty,
                    LastName = p.Contact != null ? p.Contact.Last_Name : string.Empty,                 
                    Email = _history.HistoryMap.GetEmailForContactFromHistory(p),
                    PhoneNumber = p.Remote_Party_Id ?? string.Empty,
                    Duration = p.Duration.HasValue ? p.Duration.Value : 0,
                    Begin = p.Event_Time.HasValue ? p.Event_Time.Value : DateTime.Now,
                    Note = p.Text,
                    Id = p.Id
                };

                call.TypeCall = p.Event_Status;

                call.PathRecord = string.Empty;
                call.ProtocolType = p.Buddy_Types.Buddy_Type_Title;
                call.NeedSync = Convert.ToBoolean(p.NeedSync);
                return call;
            }).ToList();
        }

        private void SendCallsToProvider(IEnumerable<SalesForceSynchCall> messages)
        {
            if (this.OnNeedSynchMessages != null)
                this.OnNeedSynchMessages(this, new SalesForceSynchCallsArgs(messages));
        }

        public void CallSynchronized(object sender, ExternalSynchArgs e)
        {
            SetSynchInStore(e.MessageIds);
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
