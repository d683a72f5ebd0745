using System;
using System.Collections.Generic;
using ElleLia.SoapEngine.Data;

namespace DataSynchronization.DataTransferObjects
{
    public class SalesForceImMessage
    {
        public string Name { get; set; }

        public IList<ImHistoryElement> Content { get; set; }

        public DateTime Date { get; set; }

        public List<long> ImMessages { get; set; }

        public string RecipientID { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}
