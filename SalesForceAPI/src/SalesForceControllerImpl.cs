using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using Locale;
using NLog;
using SalesForceAPI.EventArguments;
using SalesForceAPI.SalesForce;
using ElleLia.Abstract;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.SoapEngine.EventHandlers;
using DataSynchronization.Delegates;

namespace SalesForceAPI
{
    /// <summary>
    /// Physical connection with SalesForce.
    /// </summary>
    public class SalesForceControllerImpl : ISalesForceController, IDisposable, IExternalContactProvider
    {
        #region Members

        private const string RAddressBookNameContacts = "Contact";
        private const string RAddressBookNameLeads = "Lead";
        private const string RErrorInvalidLogin = "INVALID_LOGIN";
        private const string RErrorInvalidSessionID = "INVALID_SESSION_ID";
        private const string RDisconnectMessage = "SalesForce disconnected";

        private static readonly Logger _logger;

        private readonly SalesForceAPI.SalesForce.SforceService _sfConnection;
        private BackgroundWorker _addressBookListLoadThread;
        private BackgroundWorker _addressBookLoadThread;
        private BackgroundWorker _loginThread;

        private AutoResetEvent _resetEvent;

        private System.Timers.Timer _pingTimer;
        private AccountInfo _accountInfo;

        private readonly SalesForceActivityHistorySaver _activityHistorySaver;

        #endregion

        #region Properties

        /// <summary>
        /// Connection state
        /// </summary>
        public bool Connected { get; private set; }

        #endregion

        #region Constructors&destructors

        /// <summary>
        /// Class constructor, initialize class members
        /// </summary>
        static SalesForceControllerImpl()
        {
            _logger = LogManager.GetCurrentClassLogger();
        }

        /// <summary>
        /// Creates the connection and the activity-history saver, forwards the saver's events and
        /// starts the background threads
        /// </summary>
        public SalesForceControllerImpl()
        {
            _sfConnection = new SalesForceAPI.SalesForce.SforceService();
            _resetEvent = new AutoResetEvent(false);
            _activityHistorySaver = new SalesForceActivityHistorySaver(_sfConnection);
            this.ConnectEvent += _activityHistorySaver.OnSalesForceConnect;
            _activityHistorySaver.OnCallSynchronizationCompleted += this.SendCallSynchCompleted;
            _activityHistorySaver.CallSynchronized += this.SendCallSynchronized;
            _activityHistorySaver.OnSmsSynchronizationCompleted += this.SendSmsSynchCompleted;
            _activityHistorySaver.SmsSynchronized += this.SendSmsSynchronized;
            _activityHistorySaver.OnImHistorySynchronizationCompleted += this.SendImSynchCompleted;
            _activityHistorySaver.ImHistorySynchronized += this.SendImSynchronized;
            InitThreads();
        }

        #endregion

        #region ExternalContactProvider

        /// <summary>
        /// Create event handler for message LoadFromAddressBook
        /// </summary>
        public event EventHandler<ContactsLoadFromAddressBookArgs> ContactsLoadFromAddressBookEvent;

        /// <summary>
        /// Create an event for notifying the clinet about connection (including reconnection)
        /// to the service.
        /// </summary>
        public event EventHandler<SalesForceConnectEventArgs> ConnectEvent;

        /// <summary>
        /// Create an event for indicating the complete pull of list of available adress books
        /// by the service.
        /// </summary>
        public event EventHandler<GetAddressBookNameListEventArgs> GetAddressBookNameListCompletedEvent;

        /// <summary>
        /// Release all resources
        /// </summary>
        public void Dispose()
        {
            this.StopThread(_addressBookLoadThread, this.AddressBookLoadCompleted);
            this.StopThread(_addressBookListLoadThread, this.AddressBookListLoadCompleted);
            this.StopThread(_loginThread, this.LoginThreadCompleted);

            this.ConnectEvent -= this._activityHistorySaver.OnSalesForceConnect;
            this._activityHistorySaver.OnCallSynchronizationCompleted -= this.SendCallSynchCompleted;
            this._activityHistorySaver.CallSynchronized -= this.SendCallSynchronized;
            this._activityHistorySaver.Dispose();

            if (this._pingTimer != null)
            {
                this._pingTimer.Elapsed -= this.PingSalesForce;
                this._pingTimer.Enabled = false;
                this._pingTimer.Dispose();
            }

            if (Connected)
            {
                Logout();
            }

            if (this._sfConnection != null)
            {
                this._sfConnection.Dispose();
            }
        }

        private void StopThread(BackgroundWorker bw, RunWorkerCompletedEventHandler eh)
        {
            if (bw != null)
            {
                if (bw.IsBusy)
                {
                    if (eh != null)
                    {
                        bw.RunWorkerCompleted -= eh;
                    }

                    bw.CancelAsync();

                    if (bw.IsBusy)
                    {
                        this._resetEvent.WaitOne();
                    }
                }

                bw.Dispose();
            }
        }

        #endregion

        #region BackgroundWorkers

        /// <summary>
        /// Init background threads
        /// </summary>
        private void InitThreads()
        {
            _addressBookLoadThread = new BackgroundWorker { WorkerSupportsCancellation = true };
            _addressBookLoadThread.DoWork += AddressBookLoadDoWork;
            _addressBookLoadThread.RunWorkerCompleted += AddressBookLoadCompleted;

            _loginThread = new BackgroundWorker { WorkerSupportsCancellation = true };
            _loginThread.DoWork += LoginThreadDoWork;
            _loginThread.RunWorkerCompleted += LoginThreadCompleted;

            _addressBookListLoadThread = new BackgroundWorker { WorkerSupportsCancellation = true };
            _addressBookListLoadThread.DoWork += AddressBookListLoadDoWork;
            _addressBookListLoadThread.RunWorkerCompleted += AddressBookListLoadCompleted;
        }

        /// <summary>
        /// Completed address book laod
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void AddressBookLoadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                _logger.Log(LogLevel.Warn, "WasCanceledMessage");
                return;
            }

            if (e.Error != null)
            {
                _logger.Log(LogLevel.Error, e.Error);
                return;
            }

            ContactsLoadFromAddressBookArgs eventArg = (ContactsLoadFromAddressBookArgs)e.Result;
            if (this.ContactsLoadFromAddressBookEvent != null)
            {
                this.ContactsLoadFromAddressBookEvent(this, eventArg);
            }
        }

        /// <summary>
        /// Background thread for loading address book contacts.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void AddressBookLoadDoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            string addressBookId = (string)e.Argument;
            IEnumerable<ExternalContact> addressBookContacts = this.GetAddressBooksContacts(addressBookId);
            e.Result = new ContactsLoadFromAddressBookArgs(addressBookId, addressBookContacts);
            this._resetEvent.Set();
        }

        /// <summary>
        /// Completed for login
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void LoginThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                _logger.Log(LogLevel.Warn, "LoginWasInterruptetMessage");
                return;
            }

            if (e.Error != null)
            {
                _logger.Log(LogLevel.Error, e.Error);
                return;
            }

            SalesForceConnectEventArgs eventArg = (SalesForceConnectEventArgs)e.Result;
            if (eventArg != null)
            {
                _logger.Log(LogLevel.Info, "ConnectLogMessage {0}", eventArg.Connected ? "SucceedMessage" : "FaildMessage");
                InitPingTimer();
            }

            if (ConnectEvent != null)
            {
                ConnectEvent(this, eventArg);
            }
        }

        /// <summary>
        /// Background thread for login
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void LoginThreadDoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            AccountInfo accountInfo = (AccountInfo)e.Argument;
            string resultMessage = string.Empty;

            try
            {
                if (!e.Cancel)
                {
                    _logger.Log(LogLevel.Info, "TryingToConenectLogMessage");
                    LoginResult logInResult = this._sfConnection.login(accountInfo.UserName, accountInfo.Password);

                    if (logInResult.passwordExpired)
                    {
                        resultMessage = Localization.GetString("ExpiredPasswordMessage");
                        _logger.Log(LogLevel.Error, "YourPasswordHasExpiredMessage");
                        Connected = false;
                    }
                    else
                    {
                        this._sfConnection.Url = logInResult.serverUrl;
                        this._sfConnection.SessionHeaderValue = new SalesForceAPI.SalesForce.SessionHeader { sessionId = logInResult.sessionId };
                        resultMessage = Localization.GetString("ConnectedMessage");
                        Connected = true;

                        _activityHistorySaver.MetadataServerUrl = logInResult.metadataServerUrl;
                    }
                }
            }
            catch (SoapException salesForceException)
            {
                resultMessage = Localization.GetString(
                    salesForceException.Code.Name.Equals("INVALID_LOGIN", StringComparison.CurrentCultureIgnoreCase)
                    ? "InvalidLoginMessage"
                    : "SalesForceExceptionMessage");

                Connected = false;
                _logger.Log(LogLevel.Error, salesForceException);
            }
            catch (Exception ex)
            {
                resultMessage = Localization.GetString("UnhandledExceptionMessage");
                Connected = false;
                _logger.Log(LogLevel.Error, ex);
            }

            e.Result = new SalesForceConnectEventArgs(Connected, resultMessage);
            this._resetEvent.Set();
        }

        /// <summary>
        /// Completed load available address books
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void AddressBookListLoadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                _logger.Log(LogLevel.Warn, "SynchronisationWasCanceledMessage");
                return;
            }

            if (e.Error != null)
            {
                _logger.Log(LogLevel.Error, e.Error);
                return;
            }

            GetAddressBookNameListEventArgs eventArg = new GetAddressBookNameListEventArgs((List<AddressBookInfo>)e.Result);

            if (this.GetAddressBookNameListCompletedEvent != null)
            {
                this.GetAddressBookNameListCompletedEvent(this, eventArg);
            }
        }

        /// <summary>
        /// Background thread for loading address book
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void AddressBookListLoadDoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            IEnumerable<string> addressBookNameList = this.GetAddressBooksList();

            List<AddressBookInfo> addressBookInfoList = addressBookNameList.Select(
                addressBookName => new AddressBookInfo(
                        addressBookName,
                        addressBookName,
                        AddressBookType.OutlookAddressBook)).ToList();

            e.Result = addressBookInfoList;
            this._resetEvent.Set();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Simple login request
        /// </summary>
        /// <param name="username">SalesForce username</param>
        /// <param name="password">SalesForce password</param>
        /// <param name="securityToken">Authorization token</param>
        /// <param name="proxy">Client web proxy</param>
        public void Login(string username, string password, string securityToken, IWebProxy proxy)
        {
            if (_loginThread.IsBusy)
            {
                return;
            }

            if (Connected)
            {
                return;
            }

            _sfConnection.Proxy = proxy;
            _accountInfo = new AccountInfo(username, password, securityToken);
            _loginThread.RunWorkerAsync(_accountInfo);
        }

        /// <summary>
        /// Reconnect to SalesForce using cached account info
        /// </summary>
        public void Relogin()
        {
            if (_loginThread.IsBusy)
            {
                return;
            }

            if (Connected)
            {
                Logout();
            }

            _loginThread.RunWorkerAsync(_accountInfo);
        }

        /// <summary>
        /// Closes current connection.
        /// </summary>
        public void Logout()
        {
            try
            {
                Connected = false;
                _sfConnection.logout();
                LogDisconnectEvent();
            }
            catch (SoapException salesForceException)
            {
                _logger.Log(LogLevel.Error, salesForceException);
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Log disconnect event
        /// </summary>
        private void LogDisconnectEvent()
        {
            SalesForceConnectEventArgs eventArg = new SalesForceConnectEventArgs(false, RDisconnectMessage);
            _logger.Log(LogLevel.Info, "DisconnectLogMessage");

            if (ConnectEvent != null)
            {
                ConnectEvent(this, eventArg);
            }
        }

        private IEnumerable<string> GetAddressBooksList()
        {
            List<string> addressBookList = new List<string>();
            addressBookList.Add(RAddressBookNameContacts);
            addressBookList.Add(RAddressBookNameLeads);
            return addressBookList;
        }

        /// <summary>
        /// Runs background thread for loading contacts/leads.
        /// </summary>
        /// <param name="addressBookName">Address book name.</param>
        public bool GetAddressBookContactsAsync(string addressBookName)
        {
            if (_addressBookLoadThread.IsBusy)
            {
                return false;
            }

            _addressBookLoadThread.RunWorkerAsync(addressBookName);
            return true;
        }

        public void GetAddressBookNameListAsync()
        {
            if (!_addressBookListLoadThread.IsBusy)
            {
                _addressBookListLoadThread.RunWorkerAsync();
            }
        }

        private IEnumerable<ExternalContact> GetAddressBooksContacts(string addressBookName)
        {
            return string.Compare(addressBookName, RAddressBookNameContacts, true) == 0
                       ? GetContacts()
                       :
                           string.Compare(addressBookName, RAddressBookNameLeads, true) == 0
                               ? GetLeads()
                               : new List<ExternalContact>();
        }

        /// <summary>
        /// Load SalesForce contacts list
        /// </summary>
        /// <returns>List of contacts</returns>
        private IEnumerable<ExternalContact> GetContacts()
        {
            List<ExternalContact> contacts = new List<ExternalContact>();

            if (!Connected)
            {
                return contacts;
            }

            StringBuilder query = new StringBuilder();
            query.Append("SELECT Id,");
            query.Append("Name,");
            query.Append("FirstName,");
            query.Append("LastName,");
            query.Append("Title,");
            query.Append("HomePhone,");
            query.Append("MobilePhone,");
            query.Append("Phone,");
            query.Append("Fax,");
            query.Append("Email,");
            query.Append("Department,");
            query.Append("Birthdate,");
            query.Append("MailingStreet,");
            query.Append("MailingCountry,");
            query.Append("MailingCity,");
            query.Append("MailingState,");
            query.Append("MailingPostalCode,");
            query.Append("OtherStreet,");
            query.Append("OtherCountry,");
            query.Append("OtherCity,");
            query.Append("otherState,");
            query.Append("OtherPostalCode ");
            query.Append("FROM Contact");

            try
            {
                QueryResult queryResult = this._sfConnection.query(query.ToString());
                bool addressBookNotReceived = false;

                if (queryResult.size > 0)
                {
                    while (!addressBookNotReceived)
                    {
                        if (queryResult.records != null)
                        {
                            foreach (SalesForceAPI.SalesForce.Contact contact in queryResult.records.Cast<SalesForceAPI.SalesForce.Contact>())
                            {
                                Dictionary<string, string> externalContactDictionary = this.GetDataFromContact(contact);
                                contacts.Add(new ExternalContact(externalContactDictionary, null));
                            }

                            if (queryResult.done)
                            {
                                addressBookNotReceived = true;
                            }
                            else
                            {
                                queryResult = this._sfConnection.queryMore(queryResult.queryLocator);
                            }
                        }
                    }
                }
            }
            catch (SoapException salesForceException)
            {
                _logger.Log(LogLevel.Error, salesForceException);
                if (salesForceException.Code.Name.Equals(RErrorInvalidSessionID, StringComparison.CurrentCultureIgnoreCase))
                {
                    Relogin();
                }
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
            }

            return contacts;
        }

        private Dictionary<string, string> GetDataFromContact(Contact sfContact)
        {
            Dictionary<string, string> externalContactDictionary = new Dictionary<string, string>();
            externalContactDictionary.Add(FieldsForImport.RFieldFirstName, sfContact.FirstName);
            externalContactDictionary.Add(FieldsForImport.RFieldLastName, sfContact.LastName);
            externalContactDictionary.Add(FieldsForImport.RFieldDisplayName, sfContact.Name);
            externalContactDictionary.Add(BuddyType.Email.ToString(), sfContact.Email);
            externalContactDictionary.Add(BuddyType.OfficePhone.ToString(), sfContact.Phone);
            externalContactDictionary.Add(BuddyType.MobilePhone.ToString(), sfContact.MobilePhone);
            externalContactDictionary.Add(BuddyType.HomePhone.ToString(), sfContact.HomePhone);
            externalContactDictionary.Add(BuddyType.Fax.ToString(), sfContact.Fax);
            externalContactDictionary.Add(BuddyType.SIP.ToString(), string.Empty);
            externalContactDictionary.Add(FieldsForImport.RFieldProviderId, sfContact.Id);
            externalContactDictionary.Add(FieldsForImport.RFieldCompany, string.Empty);
            externalContactDictionary.Add(FieldsForImport.RFieldTitle, sfContact.Title);
            externalContactDictionary.Add(FieldsForImport.RFieldDepartment, sfContact.Department);
            externalContactDictionary.Add(FieldsForImport.RFieldBirthDay, sfContact.Birthdate.ToString());
            externalContactDictionary.Add("Job Title", sfContact.Title);
            externalContactDictionary.Add("Manager Name", string.Empty);
            externalContactDictionary.Add(FieldsForImport.RFieldBusinessAddress, this.MakeFullAddress(sfContact.MailingStreet, sfContact.MailingCity, sfContact.MailingState, sfContact.MailingCountry, sfContact.MailingPostalCode));
            externalContactDictionary.Add(FieldsForImport.RFieldOtherAddress, this.MakeFullAddress(sfContact.OtherStreet, sfContact.OtherCity, sfContact.OtherState, sfContact.OtherCountry, sfContact.OtherPostalCode));
            externalContactDictionary.Add(FieldsForImport.RFieldCountry, sfContact.MailingCountry);
            return externalContactDictionary;
        }

        private string MakeFullAddress(string street, string city, string state, string country, string postalCode)
        {
            if (string.IsNullOrEmpty(street))
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(street);
            sb.AppendFormat("{0} {1}", !string.IsNullOrEmpty(city) ? "," : string.Empty, city);
            sb.AppendFormat("{0} {1}", !string.IsNullOrEmpty(state) ? "," : string.Empty, state);
            sb.AppendFormat("{0} {1}", !string.IsNullOrEmpty(country) ? "," : string.Empty, country);
            sb.AppendFormat("{0} {1}", !string.IsNullOrEmpty(postalCode) ? "," : string.Empty, postalCode);
            return sb.ToString();
        }

        /// <summary>
        /// Load SalesForce leads list
        /// </summary>
        /// <returns>List of leads</returns>
        private IEnumerable<ExternalContact> GetLeads()
        {
            List<ExternalContact> leads = new List<ExternalContact>();

            if (!Connected)
            {
                return leads;
            }

            StringBuilder query = new StringBuilder();
            query.Append("SELECT Id,");
            query.Append("LastName,");
            query.Append("FirstName,");
            query.Append("Name,");
            query.Append("Title,");
            query.Append("Company,");
            query.Append("Phone,");
            query.Append("MobilePhone,");
            query.Append("Fax,");
            query.Append("Email,");
            query.Append("Street,");
            query.Append("City,");
            query.Append("State,");
            query.Append("PostalCode,");
            query.Append("Country ");
            query.Append("FROM Lead");

            try
            {
                QueryResult queryResult = this._sfConnection.query(query.ToString());
                bool addressBookNotReceived = false;

                if (queryResult.size > 0)
                {
                    while (!addressBookNotReceived)
                    {
                        if (queryResult.records != null)
                        {
                            foreach (sObject sfObject in queryResult.records)
                            {
                                SalesForceAPI.SalesForce.Lead sfLead = (SalesForceAPI.SalesForce.Lead)sfObject;
                                Dictionary<string, string> externalContactDictionary = this.GetDataFromLead(sfLead);
                                leads.Add(new ExternalContact(externalContactDictionary, null));
                            }

                            if (queryResult.done)
                            {
                                addressBookNotReceived = true;
                            }
                            else
                            {
                                queryResult = this._sfConnection.queryMore(queryResult.queryLocator);
                            }
                        }
                    }
                }
            }
            catch (SoapException salesForceException)
            {
                _logger.Log(LogLevel.Error, salesForceException);
                if (salesForceException.Code.Name.Equals(RErrorInvalidSessionID, StringComparison.CurrentCultureIgnoreCase))
                {
                    Relogin();
                }
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
            }

            return leads;
        }

        private Dictionary<string, string> GetDataFromLead(Lead sfLead)
        {
            Dictionary<string, string> externalContactDictionary = new Dictionary<string, string>();
            externalContactDictionary.Add(FieldsForImport.RFieldFirstName, sfLead.FirstName);
            externalContactDictionary.Add(FieldsForImport.RFieldLastName, sfLead.LastName);
            externalContactDictionary.Add(FieldsForImport.RFieldDisplayName, sfLead.Name);
            externalContactDictionary.Add(BuddyType.Email.ToString(), sfLead.Email);
            externalContactDictionary.Add(BuddyType.OfficePhone.ToString(), sfLead.Phone);
            externalContactDictionary.Add(BuddyType.MobilePhone.ToString(), sfLead.MobilePhone);
            externalContactDictionary.Add(BuddyType.HomePhone.ToString(), string.Empty);
            externalContactDictionary.Add(BuddyType.Fax.ToString(), sfLead.Fax);
            externalContactDictionary.Add(BuddyType.SIP.ToString(), string.Empty);
            externalContactDictionary.Add(FieldsForImport.RFieldProviderId, sfLead.Id);
            externalContactDictionary.Add(FieldsForImport.RFieldCompany, sfLead.Company);
            externalContactDictionary.Add(FieldsForImport.RFieldTitle, sfLead.Title);
            externalContactDictionary.Add(FieldsForImport.RFieldDepartment, string.Empty);
            externalContactDictionary.Add(FieldsForImport.RFieldBirthDay, string.Empty);
            externalContactDictionary.Add("Job Title", sfLead.Title);
            externalContactDictionary.Add("Manager Name", string.Empty);
            externalContactDictionary.Add(FieldsForImport.RFieldBusinessAddress, this.MakeFullAddress(sfLead.Street, sfLead.City, sfLead.State, sfLead.Country, sfLead.PostalCode));
            externalContactDictionary.Add(FieldsForImport.RFieldCountry, sfLead.Country);
            return externalContactDictionary;
        }

        /// <summary>
        /// Ping request to connection to SalesForce
        /// </summary>
        /// <returns>Succeed of operation</returns>
        public bool Ping(out string resultMessage)
        {
            resultMessage = string.Empty;
            try
            {
                if (!Connected)
                {
                    resultMessage = Localization.GetString("ConnectionToSalesForceWasRejectedMessage");
                    return false;
                }

                this._sfConnection.getServerTimestamp();
                return true;
            }
            catch (SoapException salesForceException)
            {
                _logger.Log(LogLevel.Error, salesForceException);
                if (salesForceException.Code.Name.Equals(RErrorInvalidSessionID, StringComparison.CurrentCultureIgnoreCase))
                {
                    Relogin();
                    return true;
                }

                resultMessage = salesForceException.Message;
                return false;
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
                resultMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Init ping timer
        /// </summary>
        private void InitPingTimer()
        {
            if (_pingTimer != null)
            {
                _pingTimer.Enabled = false;
                _pingTimer.Dispose();
                _pingTimer = null;
            }

            _pingTimer = new System.Timers.Timer();
            _pingTimer.Elapsed += PingSalesForce;
            _pingTimer.Interval = 100000; //100 sec
            _pingTimer.Start();
        }

        /// <summary>
        /// Ping to salesForce server
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void PingSalesForce(object sender, System.Timers.ElapsedEventArgs e)
        {
            _pingTimer.Enabled = false;
            string externalResultMessage;
            _pingTimer.Enabled = this.Ping(out externalResultMessage);
        }

        #endregion

        #region Call saving

        /// <summary>
        /// Event to indicate complete call history synchronization.
        /// </summary>
        public event EventHandler OnCallSynchronizationCompleted;

        /// <summary>
        /// Call saving synchronized to SalesForce
        /// </summary>
        public event EventHandler<ExternalSynchArgs> OnCallSynchronized;

        private void SendCallSynchCompleted(object sender, EventArgs args)
        {
            if (this.OnCallSynchronizationCompleted != null)
            {
                this.OnCallSynchronizationCompleted(sender, args);
            }
        }

        private void SendCallSynchronized(object sender, ExternalSynchArgs e)
        {
            if (this.OnCallSynchronized != null)
            {
                this.OnCallSynchronized(sender, e);
            }
        }

        /// <summary>
        /// Synchronizing Call history
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="args">Data for import.</param>
        public void PutCallToSalesForce(object sender, SalesForceSynchCallsArgs args)
        {
            this._activityHistorySaver.PutCallToSalesForce(sender, args);
        }
        #endregion

        #region SMS saving

        /// <summary>
        /// Event to indicate complete SMS history synchronization.
        /// </summary>
        public event EventHandler OnSmsSynchronizationCompleted;

        /// <summary>
        /// SMS saving synchronized to SalesForce
        /// </summary>
        public event EventHandler<ExternalSynchArgs> OnSmsSynchronized;

        private void SendSmsSynchCompleted(object sender, EventArgs args)
        {
            if (this.OnSmsSynchronizationCompleted != null)
            {
                this.OnSmsSynchronizationCompleted(sender, args);
            }
        }

        private void SendSmsSynchronized(object sender, ExternalSynchArgs e)
        {
            if (this.OnSmsSynchronized != null)
            {
                this.OnSmsSynchronized(sender, e);
            }
        }

        /// <summary>
        /// Synchronizing SMS history
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="args">Data for import.</param>
        public void PutSmsToSalesForce(object sender, SalesForceSmsSynchArgs args)
        {
            _activityHistorySaver.PutSmsToSalesForce(sender, args);
        }
        #endregion

        #region IM saving

        /// <summary>
        /// Event to indicate complete IM history synchronization.
        /// </summary>
        public event EventHandler OnImSynchronizationCompleted;

        /// <summary>
        /// IM saving synchronized to SalesForce
        /// </summary>
        public event EventHandler<ExternalSynchArgs> OnImSynchronized;

        private void SendImSynchCompleted(object sender, EventArgs args)
        {
            if (this.OnImSynchronizationCompleted != null)
            {
                this.OnImSynchronizationCompleted(sender, args);
            }
        }

        private void SendImSynchronized(object sender, ExternalSynchArgs e)
        {
            if (this.OnImSynchronized != null)
            {
                this.OnImSynchronized(sender, e);
            }
        }

        /// <summary>
        /// Synchronizing IM history
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="args">Data for import.</param>
        public void PutImToSalesForce(object sender, SalesForceImSynchArgs args)
        {
            _activityHistorySaver.PutImHistoryToSalesForce(sender, args);
        }

        #endregion
    }
}
