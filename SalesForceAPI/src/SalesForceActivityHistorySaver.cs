#region using

using DataSynchronization.Delegates;
using NLog;
using SalesForceAPI.EventArguments;
using SalesForceAPI.SalesForce;
using SalesForceAPI.SalesForceMetadata;
using SalesForceAPI.Synchronization;
using ElleLia;
using ElleLia.SoapEngine.EventHandlers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;

#endregion using

namespace SalesForceAPI
{
    internal class SalesForceActivityHistorySaver : IDisposable
    {
        private const string RGWTalkHistoryIDDescription = "Custom field for keeping GWTalk history ID";
        private const string RGWTalkHistoryIDFullName = "Activity.GWTalkHistoryID__c";
        private const string RGWTalkHistoryIDLabel = "GWTalk History ID";
        private const int RGWTalkHistoryIDLength = 50;
        private const int RSalesForceMetadataConnectionTimeout = 60000;
        private const string RTableContact = "Contact";
        private const string RTableLead = "Lead";
        private const string RTaskPriority = "Normal";
        private const string RTaskStatus = "Completed";
        private const int RWaitResultInitialTimeout = 1000;
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly SforceService _sfConnection;
        private BackgroundWorker _synchronizationWorker;
        private bool _disposed;
        private BackgroundWorker _gwtalkIDFieldCreateThread;
        private GWTalkIDFieldCheckState _isGWTalkIDFieldExists;
        private bool _salesforceConnected;
        private bool _stopSynchronizationWorker;
        private Queue<SalesForceTask> _taskQueue;
        private EventHandler<ExternalSynchArgs> CallSynchronizedEvent;
        private EventHandler<ExternalSynchArgs> ImHistorySynchronizedEvent;
        private EventHandler<ExternalSynchArgs> SmsSynchronizedEvent;
        private EventHandler OnCallSynchronizationCompletedEvent;
        private EventHandler OnImHistorySynchronizationCompletedEvent;
        private EventHandler OnSmsSynchronizationCompletedEvent;
        private String metadataServerUrl;

        public SalesForceActivityHistorySaver(SforceService sfConnection)
        {
            this._sfConnection = sfConnection;
            this._taskQueue = new Queue<SalesForceTask>();
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerSupportsCancellation = true;
            this._synchronizationWorker = backgroundWorker;
            this._synchronizationWorker.DoWork += JobPut;
            this._synchronizationWorker.RunWorkerCompleted += JobCompleted;
            this._gwtalkIDFieldCreateThread = new BackgroundWorker();
            this._gwtalkIDFieldCreateThread.WorkerSupportsCancellation = true;
            this._gwtalkIDFieldCreateThread.DoWork += GWTalkIDFieldCreateDoWork;
            this._gwtalkIDFieldCreateThread.RunWorkerCompleted += GWTalkIDFieldCreateCompleted;
        }

        public event EventHandler<ExternalSynchArgs> CallSynchronized
        {
            add
            {
                EventHandler<ExternalSynchArgs> eventHandler = this.CallSynchronizedEvent;
                EventHandler<ExternalSynchArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<ExternalSynchArgs> value2 = (EventHandler<ExternalSynchArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.CallSynchronizedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ExternalSynchArgs> eventHandler = this.CallSynchronizedEvent;
                EventHandler<ExternalSynchArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<ExternalSynchArgs> value2 = (EventHandler<ExternalSynchArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.CallSynchronizedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        public event EventHandler<ExternalSynchArgs> ImHistorySynchronized
        {
            add
            {
                EventHandler<ExternalSynchArgs> eventHandler = this.ImHistorySynchronizedEvent;
                EventHandler<ExternalSynchArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<ExternalSynchArgs> value2 = (EventHandler<ExternalSynchArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.ImHistorySynchronizedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ExternalSynchArgs> eventHandler = this.ImHistorySynchronizedEvent;
                EventHandler<ExternalSynchArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<ExternalSynchArgs> value2 = (EventHandler<ExternalSynchArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.ImHistorySynchronizedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        public event EventHandler<ExternalSynchArgs> SmsSynchronized
        {
            add
            {
                EventHandler<ExternalSynchArgs> eventHandler = this.SmsSynchronizedEvent;
                EventHandler<ExternalSynchArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<ExternalSynchArgs> value2 = (EventHandler<ExternalSynchArgs>)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.SmsSynchronizedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ExternalSynchArgs> eventHandler = this.SmsSynchronizedEvent;
                EventHandler<ExternalSynchArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<ExternalSynchArgs> value2 = (EventHandler<ExternalSynchArgs>)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.SmsSynchronizedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        public event EventHandler OnCallSynchronizationCompleted
        {
            add
            {
                EventHandler eventHandler = this.OnCallSynchronizationCompletedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.OnCallSynchronizationCompletedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.OnCallSynchronizationCompletedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.OnCallSynchronizationCompletedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        public event EventHandler OnImHistorySynchronizationCompleted
        {
            add
            {
                EventHandler eventHandler = this.OnImHistorySynchronizationCompletedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.OnImHistorySynchronizationCompletedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.OnImHistorySynchronizationCompletedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.OnImHistorySynchronizationCompletedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        public event EventHandler OnSmsSynchronizationCompleted
        {
            add
            {
                EventHandler eventHandler = this.OnSmsSynchronizationCompletedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.OnSmsSynchronizationCompletedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.OnSmsSynchronizationCompletedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.OnSmsSynchronizationCompletedEvent, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        public String MetadataServerUrl
        {
            get
            {
                return this.metadataServerUrl;
            }
            set
            {
                this.metadataServerUrl = value;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public void OnSalesForceConnect(object sender, SalesForceConnectEventArgs e)
        {
            this._salesforceConnected = e.Connected;
        }

        public void PutCallToSalesForce(object sender, SalesForceSynchCallsArgs args)
        {
            if (this._salesforceConnected && args.Messages.Any())
            {
                SalesForceCallTask salesForceCallTask;
                foreach (var message in args.Messages)
                {
                    salesForceCallTask = new SalesForceCallTask(message);
                    salesForceCallTask.OnCompletedEvent = this.OnCallSynchronizationCompletedEvent;
                    salesForceCallTask.OnHistorySynchronized = this.CallSynchronizedEvent;
                    this.AddQueue(salesForceCallTask);
                }
                this.StartSynchronization();
            }
            else
            {
                this.SendSynchCompleted(this.OnCallSynchronizationCompletedEvent);
            }
        }

        public void PutImHistoryToSalesForce(object sender, SalesForceImSynchArgs args)
        {
            if (this._salesforceConnected && args.Messages.Any())
            {
                SalesForceImTask salesForceImTask;
                foreach (var message in args.Messages)
                {
                    salesForceImTask = new SalesForceImTask(message);
                    salesForceImTask.OnCompletedEvent = this.OnImHistorySynchronizationCompletedEvent;
                    salesForceImTask.OnHistorySynchronized = this.ImHistorySynchronizedEvent;
                    this.AddQueue(salesForceImTask);
                }
                this.StartSynchronization();
            }
            else
            {
                this.SendSynchCompleted(this.OnImHistorySynchronizationCompletedEvent);
            }
        }

        public void PutSmsToSalesForce(object sender, SalesForceSmsSynchArgs args)
        {
            if (this._salesforceConnected && args.Messages.Any())
            {
                SalesForceSmsTask salesForceSmsTask;
                foreach (var message in args.Messages)
                {
                    salesForceSmsTask = new SalesForceSmsTask(message);
                    salesForceSmsTask.OnHistorySynchronized = this.SmsSynchronizedEvent;
                    salesForceSmsTask.OnCompletedEvent = this.OnSmsSynchronizationCompletedEvent;
                    this.AddQueue(salesForceSmsTask);
                }
                this.StartSynchronization();
            }
            else
            {
                this.SendSynchCompleted(this.OnSmsSynchronizationCompletedEvent);
            }
        }

        private void AddQueue(SalesForceTask task)
        {
            lock (this._taskQueue)
            {
                if (!this._taskQueue.Contains(task))
                {
                    this._taskQueue.Enqueue(task);
                }
            }
        }

        private bool AddTask(Task task)
        {
            return SalesForceTaskAction(task, this._sfConnection.create);
        }

        private MetadataService CreateMetadataConnection()
        {
            MetadataService metadataService = new MetadataService();
            metadataService.Timeout = RSalesForceMetadataConnectionTimeout;
            metadataService.Url = this.MetadataServerUrl;
            metadataService.SessionHeaderValue = new SalesForceMetadata.SessionHeader();
            metadataService.SessionHeaderValue.sessionId = this._sfConnection.SessionHeaderValue.sessionId;
            return metadataService;
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (this._synchronizationWorker != null)
                    {
                        this._synchronizationWorker.Dispose();
                    }

                    if (this._gwtalkIDFieldCreateThread != null)
                    {
                        this._gwtalkIDFieldCreateThread.Dispose();
                    }
                }
                this._disposed = true;
            }
        }

        private static string EscapeSoql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        private string GenerateErrorString(string mainErrorMessage, SaveResult saveResult)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(mainErrorMessage);
            for (int i = 0; i < saveResult.errors.Count(); i++) stringBuilder.AppendFormat("\nmessage: {0}", saveResult.errors[i].message);
            return stringBuilder.ToString();
        }

        private CustomField GetGWTalkHistoryIDField()
        {
            CustomField gwtalkIDField = new CustomField();
            gwtalkIDField.type = FieldType.Text;
            gwtalkIDField.length = RGWTalkHistoryIDLength;
            gwtalkIDField.lengthSpecified = true;
            gwtalkIDField.description = RGWTalkHistoryIDDescription;
            gwtalkIDField.label = RGWTalkHistoryIDLabel;
            gwtalkIDField.fullName = RGWTalkHistoryIDFullName;
            return gwtalkIDField;
        }

        private void GWTalkIDFieldCreateCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this._isGWTalkIDFieldExists = ((GWTalkIDFieldCheckState)e.Result);
            this.StartSynchronization();
        }

        private void GWTalkIDFieldCreateDoWork(object sender, DoWorkEventArgs e)
        {
            MetadataService sfMetadata = CreateMetadataConnection();
            CustomField gwtalkIDField = GetGWTalkHistoryIDField();
            try
            {
                var result = sfMetadata.create(new Metadata[] { gwtalkIDField });
                e.Result = (WaitForCustomFieldCreationResult(sfMetadata, result[0].id) ? GWTalkIDFieldCheckState.Exists : GWTalkIDFieldCheckState.NotExists);
            }
            catch (Exception exception)
            {
                e.Result = GWTalkIDFieldCheckState.NotChecked;
                _logger.Error(exception);
            }
            sfMetadata.Dispose();
        }

        private void JobCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SalesForceTask salesForceTask = null;
            try
            {
                lock (this._taskQueue)
                {
                    salesForceTask = this._taskQueue.Dequeue();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            lock (this._taskQueue)
            {
                if (this._taskQueue.Count > 0)
                {
                    if (this._stopSynchronizationWorker)
                    {
                        this._taskQueue.Clear();
                        this._stopSynchronizationWorker = false;
                    }
                    else if (this._synchronizationWorker != null)
                    {
                        this._synchronizationWorker.RunWorkerAsync();
                    }
                }
                else if (salesForceTask != null)
                {
                    salesForceTask.SendOnCompletedEvent();
                }
            }
        }

        private void JobPut(object sender, DoWorkEventArgs e)
        {
            try
            {
                lock (this._taskQueue)
                {
                    this.PutToSalesForce(this._taskQueue.Peek());
                }
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
            }
        }

        private void PutToSalesForce(SalesForceTask salesForceTask)
        {
            if (!this._salesforceConnected)
            {
                return;
            }
            try
            {
                Boolean resultOperation = true;
                String taskId = this.TaskIdFromSalesForce(salesForceTask);
                if (!String.IsNullOrEmpty(taskId))
                {
                    salesForceTask.Task.Id = taskId;
                    resultOperation = this.UpdateTask(salesForceTask.Task);
                }
                else
                {
                    String whoId = this.SearchContactOrLead(salesForceTask.Email, salesForceTask.FirstName, salesForceTask.LastName);
                    if (!String.IsNullOrEmpty(whoId))
                    {
                        salesForceTask.Task.WhoId = whoId;
                        resultOperation = this.AddTask(salesForceTask.Task);
                    }
                }
                if (resultOperation)
                {
                    salesForceTask.SendOnHistorySynchronized();
                }
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
            }
        }

        private string TaskIdFromSalesForce(SalesForceTask task)
        {
            switch (task.EventType)
            {
                case EventType.Call:
                case EventType.SMS:
                    return this.SearchTask(task.Task.GWTalkHistoryID__c);
                case EventType.ImHistory:
                    return this.SearchTask(task.Task.GWTalkHistoryID__c, task.Task.ActivityDate.Value);
                default:
                    throw new NotSupportedException();
            }
        }

        private String QueryRecordIDFromSalesForce(String soqlQuery,bool returnIfOnlyOneRecordExists)
        {
            String result = String.Empty;
            QueryResult queryResult = this._sfConnection.query(soqlQuery);
            if (queryResult.size > 0)
            {
                if (queryResult.records.Length > 0)
                {
                    if ((!returnIfOnlyOneRecordExists) || (queryResult.records.Length == 1))
                    {
                        result = queryResult.records[0].Id;
                    }
                }
            }
            return result;
        }

        private String QueryWhoIDByEmail(String table,String email)
        {
            String resultWhoID = String.Empty;
            if (!String.IsNullOrEmpty(email))
            {
                StringBuilder soqlQuery = new StringBuilder();
                soqlQuery.AppendFormat("SELECT Id FROM {0} WHERE Email = '{1}'", table, EscapeSoql(email));
                resultWhoID = this.QueryRecordIDFromSalesForce(soqlQuery.ToString(), true);
            }
            return resultWhoID;
        }

        private String QueryWhoIDByName(String table, String firstname, String surname)
        {
            String resultWhoID = String.Empty;
            if (!String.IsNullOrEmpty(surname))
            {
                StringBuilder soqlQuery = new StringBuilder();
                soqlQuery.AppendFormat("SELECT Id FROM {0} WHERE (FirstName = '{1}') AND (LastName = '{2}')",
                    table, EscapeSoql(firstname), EscapeSoql(surname));
                resultWhoID = this.QueryRecordIDFromSalesForce(soqlQuery.ToString(), true);
            }
            return resultWhoID;
        }

        private bool SalesForceTaskAction(Task task, Func<sObject[], SaveResult[]> action)
        {
            bool result = false;
            try
            {
                SaveResult saveResult = action(new Task[] { task })[0];
                if (saveResult.success)
                {
                    result = true;
                }
                else
                {
                    _logger.Error(GenerateErrorString("Failed to create task in SalesForce.", saveResult));
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return result;
        }

        private string SearchContactOrLead(string email, string firstname, string surname)
        {
            String whoID = SelectContactOrLead(QueryWhoIDByName("Contact", firstname, surname), QueryWhoIDByName("Lead", firstname, surname));
            if (String.IsNullOrEmpty(whoID))
            {
                whoID = SelectContactOrLead(QueryWhoIDByEmail("Contact", email), QueryWhoIDByEmail("Lead", email));
            }
            return whoID;
        }

        private string SearchTask(string gwtalkHistoryID)
        {
            StringBuilder queryRecord = new StringBuilder();
            queryRecord.AppendFormat("SELECT Id FROM Task WHERE GWTalkHistoryID__c = '{0}'",EscapeSoql(gwtalkHistoryID));
            return this.QueryRecordIDFromSalesForce(queryRecord.ToString(), false);
        }

        private string SearchTask(string gwtalkHistoryID, DateTime forDate)
        {
            StringBuilder queryRecord = new StringBuilder();
            String forDateString = forDate.ToString("yyyy-MM-dd");
            queryRecord.AppendFormat("SELECT Id FROM Task WHERE (GWTalkHistoryID__c = '{0}') AND (ActivityDate = {1})", EscapeSoql(gwtalkHistoryID), forDateString);
            return this.QueryRecordIDFromSalesForce(queryRecord.ToString(), false);
        }

        private string SelectContactOrLead(string contactID, string leadID)
        {
            if (String.IsNullOrEmpty(contactID))
            {
                return leadID;
            }
            else
                return contactID;

        }

        private void SendSynchCompleted(EventHandler synchCompleted)
        {
            if (synchCompleted != null)
            {
                synchCompleted(this, null);
            }
        }

        private void StartSynchronization()
        {
            SalesForceTask currentTask = this._taskQueue.Peek();
            try
            {
                switch (this._isGWTalkIDFieldExists)
                {
                    case GWTalkIDFieldCheckState.Exists:
                        if ((this._taskQueue.Count > 0) && (this._synchronizationWorker != null) && (!this._synchronizationWorker.IsBusy))
                        {
                            this._synchronizationWorker.RunWorkerAsync();
                        }
                        break;
                    case GWTalkIDFieldCheckState.NotExists:
                        lock (this._taskQueue)
                        {
                            this._taskQueue.Clear();
                        }
                        currentTask.SendOnCompletedEvent();
                        break;
                    case GWTalkIDFieldCheckState.NotChecked:
                        if ((this._gwtalkIDFieldCreateThread != null) && (!this._gwtalkIDFieldCreateThread.IsBusy))
                        {
                            this._gwtalkIDFieldCreateThread.RunWorkerAsync();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
                currentTask.SendOnCompletedEvent();
            }
        }

        private bool UpdateTask(Task task)
        {
            return SalesForceTaskAction(task, this._sfConnection.update);
        }

        private bool WaitForCustomFieldCreationResult(MetadataService sfMetadataConnection, String operationID)
        {
            AsyncResult result = null;
            int timeout = RWaitResultInitialTimeout;
            AsyncResult[] results;
            do
            {
                timeout *= 2;
                Thread.Sleep(timeout);
                results = sfMetadataConnection.checkStatus(new String[] { operationID });
            }
            while (!results[0].done);
            result = results[0];
            if (result.state == AsyncRequestState.Error)
            {
                if (result.statusCode != SalesForceMetadata.StatusCode.DUPLICATE_DEVELOPER_NAME)
                {
                    StringBuilder errorString = new StringBuilder();
                    errorString.AppendFormat("Failed to create field in SalesForce: code: {0}, message: {1}", result.statusCode, result.message);
                    _logger.Error(errorString.ToString());
                }
            }
            return (result.state == AsyncRequestState.Completed) || ((result.state == AsyncRequestState.Error) && (result.statusCode == SalesForceMetadata.StatusCode.DUPLICATE_DEVELOPER_NAME));
        }
    }
}
