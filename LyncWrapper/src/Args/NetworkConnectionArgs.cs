/*
 * Reports a network connection state, optionally with a reason. HasError is true only when a
 * non-empty reason was given, so the one-argument constructor never reports an error.
 */
using System;
using LyncWrapper.Enums;

namespace LyncWrapper.Args
{
    public class NetworkConnectionArgs : EventArgs
    {
        public NetworkConnectionArgs(ConnectionState state) {
            State = state;
        }

        public NetworkConnectionArgs(ConnectionState state, string reason) : this(state) {
            Reason = reason;
        }

        public bool HasError { get { return string.IsNullOrEmpty(Reason) == false; } }

        public string Reason { get; private set; }
        public ConnectionState State { get; private set; }
    }
}
