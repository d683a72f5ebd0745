using System;
using DataSynchronization.Delegates;
using SalesForceAPI.EventArguments;
using ElleLia.Abstract;
using ElleLia.SoapEngine.EventHandlers;

namespace SalesForceAPI
{
    /// <summary>
    /// This class is for using with ISalesForceController interface or rendering 
    /// object for features without SalesForce
    /// </summary>
    public class NullSalesForceController : ISalesForceController
    {
        public bool Connected
        {
            get { return false; }
        }
        #region Public methods
        /// <summary>
        /// Represents a method to handle events when a client is connecting to salesForce
        /// </summary>
        public event EventHandler<SalesForceConnectEventArgs> ConnectEvent = delegate { };

        /// <summary>
        /// This is authorization endpoint for login methods
        /// </summary>
        /// <param name="username">Login name of SalesForce account</param>
        /// <param name="password">Password of SalesForce account</param>
        /// <param name="securityToken">Token for SalesForce account security</param>
        /// <param name="proxy">For use indicate proxy settings</param>
        public void Login(string username, string password, string securityToken, System.Net.IWebProxy proxy)
        {
        }

        /// <summary>
        /// Restores brocken connection
        /// </summary>
        public void Relogin()
        {
        }

        /// <summary>
        /// Clears authorization data and logouts from SalesForce account
        /// </summary>
        public void Logout()
        {
        }

        /// <summary>
        /// Always reports that no connection with SalesForce server can be established
        /// </summary>
        /// <param name="resultMessage">Information about result</param>
        /// <returns>always false</returns>
        public bool Ping(out string resultMessage)
        {
            resultMessage = string.Empty;
            return false;
        }

        /// <summary>
        /// Event calls after finished imposition Call data on SalesForce platform
        /// </summary>
        public event EventHandler OnCallSynchronizationCompleted = delegate { };

        /// <summary>
        /// Event calls when is available error while imposition Call data on SalesForce platform
        /// </summary>
        public event EventHandler<ExternalSynchArgs> OnCallSynchronized = delegate { };

        /// <summary>
        /// Event calls after finished imposition Sms data on SalesForce platform
        /// </summary>
        public event EventHandler OnSmsSynchronizationCompleted = delegate { };

        /// <summary>
        /// Event calls when is available error while imposition Sms data on SalesForce platform
        /// </summary>
        public event EventHandler<ExternalSynchArgs> OnSmsSynchronized = delegate { };

        /// <summary>
        /// Event calls after finished imposition Im data on SalesForce platform
        /// </summary>
        public event EventHandler OnImSynchronizationCompleted = delegate { };

        /// <summary>
        /// Event calls when is available error while imposition Im data on SalesForce platform
        /// </summary>
        public event EventHandler<ExternalSynchArgs> OnImSynchronized = delegate { };

        /// <summary>
        /// Puts Call data to SalesForce server platform
        /// </summary>
        /// <param name="sender">Some object which calls the method</param>
        /// <param name="args"><see cref="SalesForceSynchCallsArgs"/> object with data</param>
        public void PutCallToSalesForce(object sender, SalesForceSynchCallsArgs args)
        {
        }

        /// <summary>
        /// Puts Sms data to SalesForce server platform
        /// </summary>
        /// <param name="sender">Some object which calls the method</param>
        /// <param name="args"><see cref="SalesForceSmsSynchArgs"/> object with data</param>
        public void PutSmsToSalesForce(object sender, SalesForceSmsSynchArgs args)
        {
        }

        /// <summary>
        /// Puts Im data to SalesForce server platform
        /// </summary>
        /// <param name="sender">Some object which calls the method</param>
        /// <param name="args"><see cref="SalesForceImSynchArgs"/> object with data</param>
        public void PutImToSalesForce(object sender, SalesForceImSynchArgs args)
        {
        }
        #endregion

        #region ISalesForceController Members

        /// <summary>
        /// Implements of IDisposable interface
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IExternalContactProvider Members

        /// <summary>
        /// Event was started from <see cref="GetAddressBookNameListAsync"/> is completed. 
        /// </summary>
        public event EventHandler<GetAddressBookNameListEventArgs> GetAddressBookNameListCompletedEvent = delegate { };

        /// <summary>
        /// Event raised when contacts are loaded from an address book. 
        /// </summary>
        public event EventHandler<ContactsLoadFromAddressBookArgs> ContactsLoadFromAddressBookEvent = delegate { };

        /// <summary>
        /// Requests the list of address book names; does nothing without SalesForce
        /// </summary>
        public void GetAddressBookNameListAsync()
        {
        }

        #endregion
    }
}
