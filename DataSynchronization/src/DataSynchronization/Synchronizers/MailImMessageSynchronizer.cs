using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using DataSynchronization.Interface;
using DataStore;
using NLog;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;

namespace DataSynchronization.Synchronizers
{
    public class MailImMessageSynchronizer : BaseSynchronizer<History>
    {
        #region consts

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        #endregion

        public MailImMessageSynchronizer(string synchronizerName)
        {
            _dbTypeId = _history.HistoryMap.GetSynchronizerId(synchronizerName);
        }

        protected override IEnumerable<History> GetNotSynchEvent()
        {
            return _history.HistoryMap.GetNotSyncImHistory(DbId);
        }

        protected override void HistoryRecieved(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_historyToSynch.Any())
            {
                var messages = GetMessagesForSynch(_historyToSynch);
                SendMesagesToProvider(messages);
            }
            else
                StartTimerAgain();
        }

        private DataTable GetImMessagesForContact(string contactId, DateTime date)
        {
            return _history.HistoryMap.GetImMessagesForContact(contactId, date);
        }

        private DataTable GetImMessagesForRemoteContact(string contactId, DateTime date)
        {
            return _history.HistoryMap.GetImMessagesForRemoteContact(contactId, date, true);
        }

        private DataTable GetImMessagesForSync(IEnumerable<History> notSyncHistory)
        {
            DataTable dtImMessages = new DataTable();
            dtImMessages.Columns.Add("Id");
            dtImMessages.Columns.Add("Remote_Party_ID");
            dtImMessages.Columns.Add("Event_Time");
            dtImMessages.Columns.Add("Event_Type");
            dtImMessages.Columns.Add("Event_Status");
            dtImMessages.Columns.Add("Text");
            dtImMessages.Columns.Add("Account");
            dtImMessages.Columns.Add("Buddy_Types.Buddy_Type_Title");
            dtImMessages.Columns.Add("NeedSync");
            dtImMessages.Columns.Add("Contact_id");
            dtImMessages.Columns.Add("Contact.Display_Name");
            dtImMessages.Columns.Add("HistoryDate");

            foreach (var history in notSyncHistory)
            {
                var newRow = dtImMessages.NewRow();
                newRow["Id"] = history.Id;
                newRow["Remote_Party_ID"] = history.Remote_Party_Id;
                newRow["Event_Time"] = history.Event_Time;
                newRow["Event_Type"] = history.Event_Type;
                newRow["Event_Status"] = history.Event_Status;
                newRow["Text"] = history.Text;
                newRow["Account"] = history.Account;
                newRow["Buddy_Types.Buddy_Type_Title"] = history.Buddy_Types.Buddy_Type_Title;
                newRow["NeedSync"] = string.Empty;

                if (history.Contact == null)
                {
                    newRow["Contact_id"] = DBNull.Value;
                    newRow["Contact.Display_Name"] = history.Remote_Party_Id;
                }
                else
                {
                    newRow["Contact_id"] = history.Contact.Id.ToString(CultureInfo.InvariantCulture);
                    newRow["Contact.Display_Name"] = history.Contact.Display_Name;
                }

                if (DateTime.TryParse(history.Event_Time.ToString(), out var eventTime))
                {
                    newRow["HistoryDate"] = eventTime.ToShortDateString();
                }

                dtImMessages.Rows.Add(newRow);
            }
            return dtImMessages;
        }

        private IList<ImHistoryElement> FormatHistoryImMessage(
            ref DataTable data,
            string idContact,
            string remoteid,
            string messageDate,
            out List<long> listNotSyncMessageIds)
        {
            listNotSyncMessageIds = IsContactHaveMessagesForUpdate(ref data, idContact, remoteid, messageDate);
            var historyImMessages = listNotSyncMessageIds.Count > 0
                ? GetFormatedHistoryImMessages(idContact, remoteid, messageDate)
                : new List<ImHistoryElement>();
            return historyImMessages;
        }

        private IList<ImHistoryElement> GetFormatedHistoryImMessages(string idContact, string remoteid, string messageDate)
        {
            List<ImHistoryElement> lstImMessages = new List<ImHistoryElement>();
            if (DateTime.TryParse(messageDate, out var date))
            {
                var imHistoryMessages = !String.IsNullOrEmpty(idContact) ? GetImMessagesForContact(idContact, date) : GetImMessagesForRemoteContact(remoteid, date);

                if (imHistoryMessages != null)
                {
                    foreach (DataRow row in imHistoryMessages.Rows)
                    {
                        var imMessage = new ImHistoryElement();

                        if (!DateTime.TryParse(row["Event_Time"].ToString(), out var dtDateTime))
                            dtDateTime = new DateTime();
                        imMessage.DateTime = dtDateTime;
                        imMessage.Protocol = Convert.ToString(row["Buddy_Types.Buddy_Type_Title"]);
                        imMessage.Message = Convert.ToString(row["Text"]);
                        imMessage.RemoteName = Convert.ToString(row["Remote_Party_Id"]);

                        switch (Convert.ToString(row["Event_Type"]))
                        {
                            case "incoming":
                                imMessage.Type = TypeMessage.Incoming;
                                imMessage.Name = Convert.ToString(row["Account"]);
                                break;
                            case "outgoing":
                                imMessage.Type = TypeMessage.Outgoing;
                                imMessage.Name = Convert.ToString(row["Account"]);
                                break;
                        }

                        lstImMessages.Add(imMessage);
                    }
                }
            }
            return lstImMessages;
        }

        #region Приватные методы

        private static List<long> IsContactHaveMessagesForUpdate(
            ref DataTable data,
            string idContact,
            string remoteid,
            string messageDate)
        {
            List<long> lstResult = new List<long>();
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (!String.IsNullOrEmpty(data.Rows[i]["Contact_id"].ToString()))
                {
                    if (data.Rows[i]["Contact_id"].Equals(idContact) && data.Rows[i]["HistoryDate"].Equals(messageDate))
                    {
                        data.Rows[i]["NeedSync"] = "OK";
                        lstResult.Add(long.Parse(data.Rows[i]["Id"].ToString()));
                    }
                }
                else if (data.Rows[i]["Remote_Party_ID"].Equals(remoteid) && data.Rows[i]["HistoryDate"].Equals(messageDate))
                {
                    data.Rows[i]["NeedSync"] = "OK";
                    lstResult.Add(long.Parse(data.Rows[i]["Id"].ToString()));
                }
            }
            return lstResult;
        }

        private IEnumerable<SynchronizeImMessage> GetMessagesForSynch(IEnumerable<History> histories)
        {
            //список сообщений для преобразования в формат синхронизации
            List<SynchronizeImMessage> lstResult = new List<SynchronizeImMessage>();
            var data = GetImMessagesForSync(histories);
            if (data != null)
            {
                foreach (DataRow row in data.Rows)
                {
                    if (String.IsNullOrEmpty(row["NeedSync"].ToString()))
                    {
                        try
                        {
                            var idContact = row["Contact_id"].ToString();
                            var remoteid = row["Remote_Party_ID"].ToString();
                            var date = row["HistoryDate"].ToString();

                            var answerMessage = new SynchronizeImMessage
                                                    {
                                                        Name = row["Contact.Display_Name"].ToString(),
                                                        Content = FormatHistoryImMessage(
                                                            ref data,
                                                            idContact,
                                                            remoteid,
                                                            date,
                                                            out var listNotSyncMessageIds),
                                                        Date = date,
                                                        ImMessages = listNotSyncMessageIds,
                                                        RecipientID = !String.IsNullOrEmpty(idContact)
                                                                          ? idContact
                                                                          : remoteid
                                                    };

                            if (!lstResult.Contains(answerMessage))
                            {
                                lstResult.Add(answerMessage);
                            }
                        }
                        catch (Exception exception)
                        {
                            _logger.Log(LogLevel.Error, exception);
                        }
                    }
                }
            }

            return lstResult;
        }

        #endregion

        public event EventHandler<EnvelopeMessageSynchArgs<SynchronizeImMessage>> OnNeedSynchMessages;

        private void SendMesagesToProvider(IEnumerable<SynchronizeImMessage> messages)
        {
            if (OnNeedSynchMessages != null)
                OnNeedSynchMessages(this, new EnvelopeMessageSynchArgs<SynchronizeImMessage>(messages));
        }

        /// <summary>
        /// Событие синхронизации сообщения
        /// </summary>
        /// <param name="sender">
        /// отправитель
        /// </param>
        /// <param name="e">
        /// аргументы события
        /// </param>
        public void ImMessageSync(object sender, ExternalSynchArgs e)
        {
            SetSynchInStore(e.MessageIds);
        }
    }
}
