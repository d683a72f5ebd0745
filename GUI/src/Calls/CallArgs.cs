using System;
using System.Collections.Generic;
using GarviDex.Objects;

namespace GUI.Calls
{
    /// <summary>A message the call provider shows to the user.</summary>
    public class CallMessageArgs : EventArgs
    {
        public CallMessageArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>Asks for the number a call is transferred to; Cancel stops the transfer.</summary>
    public class CallTransferMessageArgs : EventArgs
    {
        public CallTransferMessageArgs(string callName)
        {
            CallName = callName;
        }

        public string CallName { get; private set; }

        public string Number { get; set; }

        public bool Cancel { get; set; }
    }

    /// <summary>Tells that the line of a call can't be recorded.</summary>
    public class CallRecordArgs : EventArgs
    {
        public CallRecordArgs(string number)
        {
            Number = number;
        }

        public string Number { get; private set; }
    }

    /// <summary>Asks which SIP account makes a call when several are enabled.</summary>
    public class SelectionSipAccountArgs : EventArgs
    {
        public SelectionSipAccountArgs(List<TorbeLioSip> accounts)
        {
            Accounts = accounts;
        }

        public List<TorbeLioSip> Accounts { get; private set; }

        public string AccountID { get; set; }
    }
}
