/*
 * One history item queued for SalesForce: the activity (Task) that stands for it, the person it is
 * filed under (e-mail and name, looked up among contacts and leads) and the events the saver raises
 * once it is saved and once the queue is done. Calls and SMS keep the client's history id in the
 * task's GWTalkHistoryID__c; a day's IMs with one party share one task, found by that party and day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataSynchronization.DataTransferObjects;
using ElleLia.SoapEngine.EventHandlers;
using SalesForceAPI.SalesForce;

namespace SalesForceAPI.Synchronization
{
    internal enum EventType
    {
        Call,
        SMS,
        ImHistory
    }

    internal abstract class SalesForceTask
    {
        private const string RTaskPriority = "Normal";
        private const string RTaskStatus = "Completed";

        protected SalesForceTask(EventType eventType, string historyId, DateTime date, string subject, string description)
        {
            EventType = eventType;
            Task = new Task
            {
                GWTalkHistoryID__c = historyId,
                ActivityDate = date.Date,
                Subject = subject,
                Description = description,
                Priority = RTaskPriority,
                Status = RTaskStatus
            };
        }

        public EventType EventType { get; private set; }

        public Task Task { get; private set; }

        public string Email { get; protected set; }

        public string FirstName { get; protected set; }

        public string LastName { get; protected set; }

        public EventHandler OnCompletedEvent { get; set; }

        public EventHandler<ExternalSynchArgs> OnHistorySynchronized { get; set; }

        protected abstract IEnumerable<long> HistoryIds { get; }

        public void SendOnCompletedEvent()
        {
            if (OnCompletedEvent != null)
            {
                OnCompletedEvent(this, EventArgs.Empty);
            }
        }

        public void SendOnHistorySynchronized()
        {
            if (OnHistorySynchronized != null)
            {
                OnHistorySynchronized(this, new ExternalSynchArgs(true, HistoryIds));
            }
        }
    }

    internal class SalesForceCallTask : SalesForceTask
    {
        private readonly long _id;

        public SalesForceCallTask(SalesForceSynchCall call)
            : base(EventType.Call, call.Id.ToString(), call.Begin, string.Format("{0} call {1}", call.TypeCall, call.RemoteName), call.Note)
        {
            _id = call.Id;
            Task.CallDurationInSeconds = (int)call.Duration;
            Email = call.Email;
            FirstName = call.Firstname;
            LastName = call.LastName;
        }

        protected override IEnumerable<long> HistoryIds
        {
            get { return new[] { _id }; }
        }
    }

    internal class SalesForceSmsTask : SalesForceTask
    {
        private readonly long _id;

        public SalesForceSmsTask(SalesForceSmsMessage sms)
            : base(EventType.SMS, sms.ID.ToString(), sms.SendTime, string.Format("SMS {0}", sms.PhoneNumber), sms.Content)
        {
            _id = sms.ID;
            Email = sms.Email;
            FirstName = sms.FirstName;
            LastName = sms.LastName;
        }

        protected override IEnumerable<long> HistoryIds
        {
            get { return new[] { _id }; }
        }
    }

    internal class SalesForceImTask : SalesForceTask
    {
        private readonly List<long> _ids;

        public SalesForceImTask(SalesForceImMessage im)
            : base(EventType.ImHistory, im.RecipientID, im.Date, string.Format("IM {0}", im.Name), FormatContent(im))
        {
            _ids = im.ImMessages ?? new List<long>();
            Email = im.Email;
            FirstName = im.FirstName;
            LastName = im.LastName;
        }

        protected override IEnumerable<long> HistoryIds
        {
            get { return _ids; }
        }

        private static string FormatContent(SalesForceImMessage im)
        {
            var text = new StringBuilder();
            foreach (var element in im.Content ?? Enumerable.Empty<ElleLia.SoapEngine.Data.ImHistoryElement>())
            {
                text.AppendFormat("[{0:HH:mm:ss}] {1}: {2}\n", element.DateTime, element.Name, element.Message);
            }

            return text.ToString();
        }
    }
}
