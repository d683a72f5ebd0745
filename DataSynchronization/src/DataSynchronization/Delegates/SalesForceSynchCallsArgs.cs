using System;
using System.Collections.Generic;
using DataSynchronization.DataTransferObjects;

namespace DataSynchronization.Delegates
{
    public class SalesForceSynchCallsArgs : EventArgs
    {
        public IEnumerable<SalesForceSynchCall> Messages { get; private set; }

        public SalesForceSynchCallsArgs(IEnumerable<SalesForceSynchCall> messages)
        {
            this.Messages = messages;
        }
    }
}
