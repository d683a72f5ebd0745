using System;

namespace SalesForceAPI.EventArguments
{
    /// <summary>
    /// Represents the parameters of a connect event.
    /// </summary>
    public class SalesForceConnectEventArgs : EventArgs
    {
        /// <summary>
        /// Connection to salesForce is established
        /// </summary>
        public bool Connected { get; private set; }

        /// <summary>
        /// User login result
        /// </summary>
        public string LoginResult { get; private set; }

        /// <summary>
        /// Constructor initializes of object
        /// </summary>
        /// <param name="connected">Connection to salesForce is established</param>
        /// <param name="loginRes">User login result</param>
        public SalesForceConnectEventArgs(bool connected, string loginRes)
        {
            Connected = connected;
            LoginResult = loginRes;
        }
    }
}
