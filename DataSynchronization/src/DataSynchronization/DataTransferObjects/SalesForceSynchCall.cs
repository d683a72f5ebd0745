using System;

namespace DataSynchronization.DataTransferObjects
{
    public class SalesForceSynchCall
    {
        public long Id { get; set; }

        public string RemotePartyID { get; set; }

        public string RemoteName { get; set; }

        public string Firstname { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public long Duration { get; set; }

        public DateTime Begin { get; set; }

        public string Note { get; set; }

        public string TypeCall { get; set; }

        public string PathRecord { get; set; }

        public string ProtocolType { get; set; }

        public bool NeedSync { get; set; }
    }
}
