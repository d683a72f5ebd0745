/*
 * Carries a connection change. It is built either from a state with its application data, or from
 * an error message and an optional exception, which always means Disconnected with no data. An
 * empty message without an exception reads as a plain disconnect, since HasError is then false.
 */
using System;
using LyncWrapper.Enums;
using LyncWrapper.Interfaces;

namespace LyncWrapper.Args
{
    public class ConnectionArgs : EventArgs
    {
        public ConnectionArgs(IApplicationData data, ConnectionState state)
        {
            AppData = data;
            State = state;
        }

        public ConnectionArgs(string messageError, Exception ex = null) : this(null, ConnectionState.Disconnected)
        {
            Reason = messageError;
            ErrorException = ex;
        }

        public IApplicationData AppData { get; private set; }
        public ConnectionState State { get; private set; }
        public string Reason { get; private set; }
        public bool HasError { get { return ErrorException != null || !string.IsNullOrEmpty(Reason); } }
        public Exception ErrorException { get; private set; }
    }
}
