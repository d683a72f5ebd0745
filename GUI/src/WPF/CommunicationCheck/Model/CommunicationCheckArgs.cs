using System;

namespace GUI.WPF.CommunicationCheck.Model
{
    public delegate void CommunicationCheckCompleted(object sender, CommunicationCheckArgs e);

    public class CommunicationCheckArgs : EventArgs
    {
        public CommunicationCheckArgs(AccountCommunicationCheck account)
        {
            Account = account;
        }

        public AccountCommunicationCheck Account { get; private set; }
    }

    public partial class CommunicationCheckModel
    {
        public delegate void AccountStateChanged(object sender, CommunicationCheckArgs e);
    }

    internal static class Constants
    {
        internal static class Network
        {
            public const string RLinkedInKey = "linkedin";
            public const string RTwitterKey = "twitter";
        }
    }
}
