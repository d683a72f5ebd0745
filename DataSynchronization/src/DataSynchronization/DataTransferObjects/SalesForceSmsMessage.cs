using System;

namespace DataSynchronization.DataTransferObjects
{
    public class SalesForceSmsMessage
    {
        public long ID { get; set; }

        public string Name { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public string Content { get; set; }

        public DateTime SendTime { get; set; }
    }
}
