using System;
using System.Collections.Generic;
using DataSynchronization.DataTransferObjects;

namespace DataSynchronization.Delegates
{
    public class SalesForceSmsSynchArgs : EventArgs
    {
        public IEnumerable<SalesForceSmsMessage> Messages { get; private set; }

        public SalesForceSmsSynchArgs(IEnumerable<SalesForceSmsMessage> messages)
        {
            this.Messages = messages;
        }
    }
}
