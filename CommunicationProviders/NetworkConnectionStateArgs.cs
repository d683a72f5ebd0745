using System;
using ElleLia.Enums;

namespace CommunicationProviders
{
    public class NetworkConnectionStateArgs : EventArgs
    {
        public NetworkConnectionStateArgs(ConnectionsStatusAccount status, string error, int coderError)
        {
            Status = status;
            Error = error;
            CoderError = coderError;
        }

        public ConnectionsStatusAccount Status { get; private set; }

        public string Error { get; private set; }

        public int CoderError { get; private set; }

        public bool HasError
        {
            get { return !string.IsNullOrEmpty(Error); }
        }
    }
}
