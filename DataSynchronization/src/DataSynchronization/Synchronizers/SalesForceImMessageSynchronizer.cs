using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using DataSynchronization.Delegates;
using DataSynchronization.Interface;
using DataStore;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;
using System.Linq;
using NLog;
using DataSynchronization.DataTransferObjects;

namespace DataSynchronization.Synchronizers
{
    public class SalesForceImMessageSynchronizer : BaseSynchronizer<History>, IMessageSynchronizer
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public SalesForceImMessageSynchronizer()
        {
            _dbTypeId = _history.HistoryMap.GetSynchronizerId(SynchronizerName.SalesForce);
        }
        protected override IEnumerable<History> GetNotSynchEvent()
        {
            return _history.HistoryMap.GetNotSyncImHistory(this.DbId);
        }

        protected override void HistoryRecieved(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._historyToSynch.Count() > 0)
            {

                var data = GetMessagesForSynch(this._historyToSynch);
                SendMesagesToProvider(data);
            }
            else
            {
                StartTimerAgain();
            }
        }

        private DataTable GetImMessagesForContact(string contactId, DateTime date)
        {
            return _history.HistoryMap.GetImMessagesForContact(contactId, date);
        }

        private DataTable GetImMessagesForSync(IEnumerable<History> notSyncHistory)
        {
            var statusNotSync = new DataTable();
            statusNotSync.Columns.Add("ID");
            statusNotSync.Columns.Add("RemotePartyID");
            statusNotSync.Columns.Add("Time");
            statusNotSync.Columns.Add("EventType");
            statusNotSync.Columns.Add("EventStatus");
            statusNotSync.Columns.Add("Text");
            statusNotSync.Columns.Add("Account");
            statusNotSync.Columns.Add("ProtocolType");
            statusNotSync.Columns.Add("State");
            statusNotSync.Columns.Add("ContactID");
            statusNotSync.Columns.Add("ContactName");
            statusNotSync.Columns.Add("FirstName");
            statusNotSync.Columns.Add("LastName");
            statusNotSync.Columns.Add("Date");
            foreach (var item in notSyncHistory)
            {
                var row = statusNotSync.NewRow();
                row["ID"] = item.Id;
                row["RemotePartyID"] = item.Remote_Party_Id;
                row["Time"] = item.Event_Time;
                row["EventType"] = item.Event_Type;
                row["EventStatus"] = item.Event_Status;
                row["Text"] = item.Text;
                row["Account"] = item.Account;
                row["ProtocolType"] = item.Buddy_Types.Buddy_Type_Title;
                row["State"] = string.Empty;
                row["ContactID"] = item.Contact.Id.ToString();
                row["ContactName"] = item.Contact.Display_Name;
                row["FirstName"] = item.Contact.First_Name;
                row["LastName"] = item.Contact.Last_Name;
                DateTime messageDate;

                if (DateTime.TryParse(item.Event_Time.ToString(), out messageDate))
                {
                    row["Date"] = messageDate.ToShortDateString();
                }

                statusNotSync.Rows.Add(row);
            }
            return statusNotSync;
        }

        private IList<ImHistoryElement> FormatHistoryImMessage(ref DataTable data, string idContact, string remoteid, string messageDate, out List<long> listNotSyncMessageIds)
        {
            listNotSyncMessageIds = IsContactHaveMessagesForUpdate(ref data, idContact, remoteid, messageDate);

            var result = listNotSyncMessageIds.Count > 0 ? GetFormatedHistoryImMessages(idContact, remoteid, messageDate) : new List<ImHistoryElement>();
            return result;
        }

        private IList<ImHistoryElement> GetFormatedHistoryImMessages(string idContact, string remoteid, string messageDate)
        {
            var result = new List<ImHistoryElement>();
            DateTime messgaeTime;
            if (DateTime.TryParse(messageDate, out messgaeTime))
            {
                var dataTable = !string.IsNullOrEmpty(idContact) ? GetImMessagesForContact(idContact, messgaeTime) : null;
                if (dataTable != null)
                {
                    foreach (DataRow item in dataTable.Rows)
                    {

                        var element = new ImHistoryElement();
                        DateTime date;
                        if (!DateTime.TryParse(item["Event_Time"].ToString(), out date)) date = new DateTime();
                        element.DateTime = date;
                        element.Protocol = Convert.ToString(item["Account"]);
                        element.Message = Convert.ToString(item["Content"]);
                        switch (Convert.ToString(item["Direction"]))
                        {
                            case "0":
                                {
                                    element.Type = TypeMessage.Incoming;
                                    element.Name = Convert.ToString(item["Contact"]);
                                }
                                break;
                            case "1":
                                {
                                    element.Type = TypeMessage.Outgoing;
                                    element.Name = Convert.ToString(item["Account"]);
                                }
                                break;
                        }

                        result.Add(element);
                    }
                }
            }

            return result;
        }

        private static List<long> IsContactHaveMessagesForUpdate(ref DataTable data, string idContact,
            string remoteid,
            string messageDate)
        {
            var ids = new List<long>();
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (!string.IsNullOrEmpty(data.Rows[i]["contactid"].ToString()))
                {
                    if (data.Rows[i]["ContactId"].Equals(idContact) && data.Rows[i]["date"].Equals(messageDate))
                    {

                        data.Rows[i]["State"] = "TT";
                        ids.Add(long.Parse(data.Rows[i]["ID"].ToString()));
                    }
                }
                else if (data.Rows[i]["RemotePartyID"].Equals(remoteid) && data.Rows[i]["Date"].Equals(messageDate))
                {
                    data.Rows[i]["State"] = "TT";
                }
            }

            return ids;
        }

        private IEnumerable<SalesForceImMessage> GetMessagesForSynch(IEnumerable<History> histories)
        {
            var formattedList = new List<SalesForceImMessage>();
            var notSyncHistory = GetImMessagesForSync(histories);

            if (notSyncHistory != null)
            {
                foreach (DataRow item in notSyncHistory.Rows)
                {
                    if (string.IsNullOrEmpty(item["State"].ToString()))
                    {
                        try
                        {
                            var contactId = item["contactid"].ToString();
                            long id;
                            Int64.TryParse(contactId, out id);
                            var remotePartyId = item["RemotePartyID"].ToString();
                            var dateTime = Convert.ToDateTime(item["Date"]);
                            var element = new SalesForceImMessage
                            {
                                Name = item["ContactName"].ToString(),
                                Content = FormatHistoryImMessage(ref notSyncHistory, contactId, remotePartyId, dateTime.ToShortDateString(), out List<long> listNotSyncMessageIds),
                                Date = dateTime,
                                ImMessages = listNotSyncMessageIds,
                                RecipientID = contactId,
                                Email = _history.HistoryMap.GetEmailForContact(id),
                                FirstName = Convert.ToString(item["FirstName"]),
                                LastName = Convert.ToString(item["LastName"])
                            };
                            if (!formattedList.Contains(element))
                                formattedList.Add(element);
                        }
                        catch (Exception ex)
                        {
                            _logger.Log(LogLevel.Error, ex);
                        }
                    }
                }
            }
            return formattedList;
        }

        public event EventHandler<SalesForceImSynchArgs> OnNeedSynchMessages;

        private void SendMesagesToProvider(IEnumerable<SalesForceImMessage> messages)
        {
            if (this.OnNeedSynchMessages != null)
            {
                this.OnNeedSynchMessages(this, new SalesForceImSynchArgs(messages));
            }
        }

        public void ImMessageSync(object sender, ExternalSynchArgs e)
        {
            SetSynchInStore(e.MessageIds);
        }
    }
}
