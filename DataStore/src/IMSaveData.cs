/*
 * Groups one instant message's account name, account type, remote party, contact id, date,
 * direction and text. The setters are private, so values are fixed by the constructor, which
 * stores its arguments as given, nulls included.
 */
using System;

namespace DataStore
{
    public class IMSaveData
    {
        public string AccountName { get; private set; }
        public string AccountType { get; private set; }
        public string RemotePartyId { get; private set; }
        public long ContactId { get; private set; }
        public DateTime Date { get; private set; }
        public string MessageDirection { get; private set; }
        public string Text { get; private set; }
        public IMSaveData(string accountName, string accountType, string remotePartyId, long contactId, DateTime date, string messageDirection, string text)
        {
            AccountName = accountName;
            AccountType = accountType;
            RemotePartyId = remotePartyId;
            ContactId = contactId;
            Date = date;
            MessageDirection = messageDirection;
            Text = text;
        }
    }
}
