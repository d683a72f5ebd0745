namespace QualeZa.Concrete
{
    using QualeZa.Models;
    using System;
    public static class HistoryItemFactory
    {
        #region Public Methods

        public static BaseHistoryItem GetHistoryItem(HistoryItemDto item)
        {
            switch (item.EventType)
            {
                case EventType.Call:
                    return GetCallHistoryItem(item);

                case EventType.Sms:
                    return GetSmsHistoryItem(item);

                case EventType.Im:
                    return GetImHistoryItem(item);
            }

            throw new NotImplementedException();
        }

        public static SmsHistoryItem GetSmsHistoryItem(HistoryItemDto item)
        {
            var historyItem = new SmsHistoryItem();
            historyItem.Account = item.Account;
            historyItem.EventTime = item.EventTime;
            historyItem.Id = item.Id;
            historyItem.Message = item.Text;
            historyItem.RemotePartyName = item.RemotePartyName;
            historyItem.ContactName = item.ContactName;
            return historyItem;
        }

        public static CallHistoryItem GetCallHistoryItem(HistoryItemDto item)
        {
            var historyItem = new CallHistoryItem();
            historyItem.Account = item.Account;
            historyItem.EventTime = item.EventTime;
            historyItem.Id = item.Id;
            historyItem.Message = item.Text;
            historyItem.RemotePartyName = item.RemotePartyName;
            historyItem.BuddyType = (Concrete.BuddyType)item.BuddyType;
            historyItem.ContactName = item.ContactName;
            historyItem.Duration = item.Duration;
            historyItem.EventStatus = (Concrete.EventStatus)item.EventDirection;
            historyItem.RecordPath = item.RecordPath;
            return historyItem;
        }

        public static ImHistoryItem GetImHistoryItem(HistoryItemDto item)
        {
            var historyItem = new ImHistoryItem();
            historyItem.Account = item.Account;
            historyItem.EventTime = item.EventTime;
            historyItem.Id = item.Id;
            historyItem.Message = item.Text;
            historyItem.RemotePartyName = item.RemotePartyName;
            historyItem.BuddyType = (Concrete.BuddyType)item.BuddyType;
            historyItem.ContactName = item.ContactName;
            historyItem.EventStatus = (Concrete.EventStatus)item.EventDirection;
            return historyItem;
        }

        #endregion
    }
}
