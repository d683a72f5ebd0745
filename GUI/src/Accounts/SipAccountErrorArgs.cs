/*
 * Event data holding a SIP account name and an error text, both set once by the constructor and
 * read-only afterwards.
 */
using System;
using CommunicationProviders;
namespace GUI.Accounts
{
    public class SipAccountErrorArgs : EventArgs
    {
        #region Public properties

        public string AccountName { get; private set; }

        public string Error { get; private set; }

        #endregion

        public SipAccountErrorArgs(string account, string error)
        {
            AccountName = account;
            Error = error;
        }
    }
}
