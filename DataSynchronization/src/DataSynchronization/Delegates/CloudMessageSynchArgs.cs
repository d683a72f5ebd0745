using System;
using System.Collections.Generic;
using DataSynchronization.DataTransferObjects;

namespace DataSynchronization.Delegates
{
    public class CloudMessageSynchArgs : EventArgs
    {
        public IEnumerable<CloudSynchMessage> Messages { get; private set; }

        public CloudMessageSynchArgs(IEnumerable<CloudSynchMessage> messages)
        {
            this.Messages = messages;
        }
    }
}
