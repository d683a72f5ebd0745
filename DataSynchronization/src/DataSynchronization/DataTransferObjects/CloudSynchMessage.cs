using System;

namespace DataSynchronization.DataTransferObjects
{
    public class CloudSynchMessage
    {
        public long HistoryId { get; set; }

        public Guid Id { get; set; }

        public string Account { get; set; }

        public long BuddyType { get; set; }

        public string EventType { get; set; }

        public string EventDirection { get; set; }

        public string RemotePartyName { get; set; }

        public string ContactName { get; set; }

        public DateTime EventTime { get; set; }

        public string RecordPath { get; set; }

        public long Duration { get; set; }

        public string Text { get; set; }
    }
}
