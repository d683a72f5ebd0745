using ElleLia.Common;
using System;

namespace GUI.Accounts
{
    public class MailStatusEventArgs : EventArgs
    {
        OnlineBookStatus _status;
        public OnlineBookStatus AddressBookStatus
        {
            get { return _status; }
            private set { _status = value; }
        }

        string _id;
        public string AddressBookId
        {
            get { return _id; }
            private set { _id = value; }
        }

        public MailStatusEventArgs(string addressBookId, OnlineBookStatus status)
        {
            AddressBookId = addressBookId;
            AddressBookStatus = status;
        }
    }
}
