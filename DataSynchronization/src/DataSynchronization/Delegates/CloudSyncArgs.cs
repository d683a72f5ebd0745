using System;
using System.Collections.Generic;

namespace DataSynchronization.Delegates
{
    public delegate void CloudSynchHandler(object sender, CloudSyncArgs e);

    public class CloudSyncArgs : EventArgs
    {
        public IEnumerable<Guid> EventGuids { get; private set; }

        public CloudSyncArgs(IEnumerable<Guid> eventGuids)
        {
            this.EventGuids = eventGuids;
        }
    }
}
