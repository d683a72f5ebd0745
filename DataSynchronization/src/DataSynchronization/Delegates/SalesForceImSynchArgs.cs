using System;
using System.Collections.Generic;
using DataSynchronization.DataTransferObjects;

namespace DataSynchronization.Delegates
{
    public class SalesForceImSynchArgs : EventArgs
    {
        public IEnumerable<SalesForceImMessage> Messages { get; private set; }

        public SalesForceImSynchArgs(IEnumerable<SalesForceImMessage> messages)
        {
            this.Messages = messages;
        }
    }
}
