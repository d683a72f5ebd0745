namespace QualeZa.Models
{
    using System;
    using DataSynchronization.DataTransferObjects;
    using QualeZa.Concrete;

    public class HistoryItemDto
    {
        public long HistoryId { get; set; }

        public Guid Id { get; set; }

        public string Account { get; set; }

        public EventType EventType { get; set; }

        public DateTime EventTime { get; set; }

        public string Text { get; set; }

        public string RemotePartyName { get; set; }

        public string ContactName { get; set; }

        public long BuddyType { get; set; }

        public long Duration { get; set; }

        public int EventDirection { get; set; }

        public string RecordPath { get; set; }

        public HistoryItemDto(CloudSynchMessage message, string account)
        {
            EventType eventType;
            Enum.TryParse(message.EventType, true, out eventType);
            this.EventType = eventType;
            this.HistoryId = message.HistoryId;
            this.Id = message.Id;
            this.Account = account;
            this.EventTime = message.EventTime;
            this.Text = message.Text;
            this.RemotePartyName = message.RemotePartyName;
            this.ContactName = message.ContactName;
            this.BuddyType = message.BuddyType;
            this.Duration = message.Duration;
            this.EventDirection = (int)GetEventStatus(message.EventDirection);
            this.RecordPath = message.RecordPath;
        }

        /// <summary>Calls keep H, M or B as their status, messages incoming or outgoing.</summary>
        private static EventStatus GetEventStatus(string direction)
        {
            switch ((direction ?? string.Empty).ToUpperInvariant())
            {
                case "H":
                case "INCOMING":
                    return EventStatus.Incoming;
                case "M":
                case "OUTGOING":
                    return EventStatus.Outgoing;
                case "B":
                    return EventStatus.Missed;
                default:
                    return EventStatus.Unknown;
            }
        }
    }
}
