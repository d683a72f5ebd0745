namespace QualeZa.Concrete
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://history-services.example/2014/07/18")]
    public class BaseHistoryItem
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public DateTime EventTime { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string RemotePartyName { get; set; }

        [DataMember]
        public string ContactName { get; set; }
    }

    [DataContract(Namespace = "http://history-services.example/2014/07/18")]
    public class CallHistoryItem : BaseHistoryItem
    {
        [DataMember]
        public BuddyType BuddyType { get; set; }

        [DataMember]
        public long Duration { get; set; }

        [DataMember]
        public EventStatus EventStatus { get; set; }

        [DataMember]
        public string RecordPath { get; set; }
    }

    [DataContract(Namespace = "http://history-services.example/2014/07/18")]
    public class ImHistoryItem : BaseHistoryItem
    {
        [DataMember]
        public BuddyType BuddyType { get; set; }

        [DataMember]
        public EventStatus EventStatus { get; set; }
    }

    [DataContract(Namespace = "http://history-services.example/2014/07/18")]
    public class SmsHistoryItem : BaseHistoryItem
    {
    }

    /// <summary>Buddy types as the ids of the Buddy_Types table.</summary>
    public enum BuddyType
    {
        SIP = 1,
        XMPP = 2,
        SKYPE = 3,
        NOVELL = 7,
        OfficePhone = 10,
        MobilePhone = 11,
        HomePhone = 12,
        OtherPhone = 13,
        Fax = 15,
        Email = 20,
        Facebook = 21,
        GoogleTalk = 22,
        Unknown = 23,
        VKontakte = 24,
        Twitter = 25,
        AIM = 26,
        Lync = 27,
        MultiGroupChat = 28,
        ICQ = 29,
        Dropbox = 30,
        TwitterFollower = 31
    }

    public enum EventStatus
    {
        Unknown = 0,
        Incoming = 1,
        Outgoing = 2,
        Missed = 3
    }
}
