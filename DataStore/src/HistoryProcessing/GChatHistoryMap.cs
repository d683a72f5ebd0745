/*
 * Stores and reads group chat records through an Entity Framework context. Each session is a
 * GChatHistory row with its GChatParticipant and GChatMessage rows, plus a Group_Chat_Name
 * conversation record that has its own Group_Chat_Participant list. One lazily created instance
 * holds _myId, which maps each history id to the local user's own participant id; it must be
 * filled before outgoing messages or display-name changes are saved for that history. Every public
 * method opens and disposes its own context, so returned entities are detached and only relations
 * included or loaded beforehand can be used. Histories are queued per synchronizer type, then
 * marked synchronized once all of their messages are confirmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using NLog;
using DataStore.HistoryProcessing;
using ElleLia.Enums;
using ElleLia;

namespace DataStore.HistoryProcessing
{
	public class GChatHistoryMap
	{
		#region Constructor of Group Chat Map

		/// <summary>
		/// Backing field for Instance. The single object is built on first access to the getter and
		/// reused after that, so _myId and the event subscribers are shared by all callers.
		/// </summary>
		private static GChatHistoryMap _gChatHistory;
		public static GChatHistoryMap Instance
		{
			get
			{
				return _gChatHistory ?? (_gChatHistory = new GChatHistoryMap());
			}
		}

		/// <summary>
		/// Maps a GChatHistory Id to the Id of the GChatParticipant row with MyMark true that
		/// stands for the local user in that history. It is filled by CreateCurrentGroupChatHistory
		/// or SetCurrentHistoryToContinueRecord and emptied by ClearMyId. SaveGChatMessage and
		/// MyDisplayNameChange read it with the indexer, so a missing key throws
		/// KeyNotFoundException.
		/// </summary>
		private Dictionary<long, long> _myId = new Dictionary<long, long>();

		private GChatHistoryMap()
		{
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised through RaiseHistorySynchEvent with a history id after a new history is created
		/// and after a note is updated. It fires after the context has been disposed and the
		/// changes have been saved.
		/// </summary>
		public event EventHandler<EventAddSynchHistory> OnAddToSynchEvent;

		#endregion

		#region Get Group Chat History For Client Window

		/// <summary>
		/// Both bounds are converted from local time to UTC before filtering, because Start is
		/// stored in UTC. Both ends are inclusive, and the rows come back newest first.
		/// </summary>
		public DataTable GetHistory(string eventType, DateTime startInterval, DateTime endInterval)
		{
			DateTime utcStartInterval = TimeZone.CurrentTimeZone.ToUniversalTime(startInterval);
			DateTime utcEndInterval = TimeZone.CurrentTimeZone.ToUniversalTime(endInterval);

			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var groupChatHistories = from p in dataStore.GChatHistories
										 where p.Start >= utcStartInterval && p.Start <= utcEndInterval
										 orderby p.Start descending
										 select p;
				return FillHistory(dataStore, groupChatHistories, false);
			}
		}

		/// <summary>
		/// Builds a table with one row per history. Number holds the record Id, and IsSyncronized
		/// holds the text form of the flag. A history that has no End yet shows the current local
		/// time as its end. The dataStore argument keeps the lazy query enumerable while the rows
		/// are read.
		/// </summary>
		private DataTable FillHistory(ObvoRiaEntities dataStore, IEnumerable<GChatHistory> history, bool isForGwSync)
		{
			DataTable table = new DataTable();
			table.Columns.Add("GChatName");
			table.Columns.Add("Start", typeof(DateTime));
			table.Columns.Add("End", typeof(DateTime));
			table.Columns.Add("Number");
			table.Columns.Add("IsSyncronized");

			foreach (GChatHistory historyRecord in history)
			{
				DataRow row = table.NewRow();
				row["GChatName"] = historyRecord.GChatName;
				row["Start"] = historyRecord.Start;
				row["Number"] = historyRecord.Id;
				row["End"] = historyRecord.End.HasValue ? historyRecord.End.Value : DateTime.Now;
				row["IsSyncronized"] = historyRecord.IsSynchronized.ToString();
				table.Rows.Add(row);
			}
			return table;
		}
		#endregion

		#region Writting processes (History, Participants, Messages)

		/// <summary>
		/// The history is saved before the participant so that the database assigns chatHistory.Id,
		/// which is then used for the conversation record and the _myId entry. Example: if the new
		/// history gets Id 42 and the self participant gets 7, then _myId[42] = 7 and subscribers
		/// receive 42.
		/// </summary>
		public long CreateCurrentGroupChatHistory(string nameGroupChat, Guid gChatGuid)
		{
			long id = 0;
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{

				// Closes every history still open from earlier sessions before the new one starts.
				SetEndTimeGChatHistory(dataStore);

				GChatHistory chatHistory = new GChatHistory();
				chatHistory.GChatName = nameGroupChat;
				chatHistory.Start = TimeZone.CurrentTimeZone.ToUniversalTime(DateTime.Now);
				// An empty Guid from the caller is replaced with a fresh one. The Guid is stored
				// in its string form, which FindHistoryIdByGuid and GetGChatHistoryByGuid compare
				// against.
				chatHistory.Guid = object.Equals(gChatGuid, Guid.Empty) ? Guid.NewGuid().ToString() : gChatGuid.ToString();
				dataStore.AddToGChatHistories(chatHistory);
				dataStore.SaveChanges();

				id = chatHistory.Id;
				// The self participant has no name or buddy, only MyMark set. MyDisplayNameChange
				// fills the name later, and FillCorespondence uses the mark to choose the group
				// chat icon.
				GChatParticipant participant = new GChatParticipant();
				participant.GChatHistory = chatHistory;
				participant.MyMark = true;
				dataStore.AddToGChatParticipants(participant);
				dataStore.SaveChanges();

				// Creates the linked Group_Chat_Name record in a separate context, after the
				// history has been committed.
				SaveGChatConversation(nameGroupChat, id);

				// Dictionary.Add throws if the key already exists. A freshly generated history Id
				// is a new key.
				_myId.Add(chatHistory.Id, participant.Id);
			}
			RaiseHistorySynchEvent(id);

			return id;
		}

		/// <summary>
		/// Requires a _myId entry for the history and an existing participant row with that Id.
		/// Otherwise the indexer or the Name assignment throws.
		/// </summary>
		public void MyDisplayNameChange(long currentGChatHistoryId, string myDisplayName)
		{
			long tempID = _myId[currentGChatHistoryId];

			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{

				GChatParticipant currentParticipent = (from p in dataStore.GChatParticipants
													   where p.Id == tempID
													   select p).FirstOrDefault();
				currentParticipent.Name = myDisplayName;
				dataStore.SaveChanges();
			}
		}

		/// <summary>
		/// For each history whose End is null, End is set to the time of its last message. A
		/// history with no messages gets the current UTC time instead. All of these are committed
		/// in one SaveChanges.
		/// </summary>
		private void SetEndTimeGChatHistory(ObvoRiaEntities dataStore)
		{
		
			GChatHistory[] notEndedHistories = (from h in dataStore.GChatHistories
												where h.End == null
												select h).ToArray();
			if (notEndedHistories != null)
			{
				for (int i = 0; i < notEndedHistories.Count(); i++)
				{
					notEndedHistories[i].End = GetLastMessageTimeInHistory(dataStore, notEndedHistories[i].Id);
				}
			}

			dataStore.SaveChanges();
		}

		/// <summary>
		/// Sorts the history's messages ascending by time and takes the last one, which is the
		/// latest message.
		/// </summary>
		private DateTime? GetLastMessageTimeInHistory(ObvoRiaEntities dataStore, long gChatHistoryID)
		{
			GChatMessage lastMessage = (from msg in dataStore.GChatMessages.Include("GChatHistory")
										where msg.GChatHistory.Id == gChatHistoryID
										orderby msg.MessageTime
										select msg).ToArray().LastOrDefault();

			return lastMessage == null ? TimeZone.CurrentTimeZone.ToUniversalTime(DateTime.Now) : lastMessage.MessageTime;
		}

		public GChatHistory GetHistoryById(long gChatHistoryID)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				return (from p in dataStore.GChatHistories where p.Id == gChatHistoryID select p).FirstOrDefault();
			}
		}

		/// <summary>
		/// Does nothing if a participant with the same buddy string already exists for this
		/// history, so repeated calls for the same buddy add no rows. The history, buddy type and
		/// buddy are looked up by value, and each of them stays null when no match is found.
		/// </summary>
		public void SaveCurrentGroupChatParticipant(long gChatHistoryID, string displayName, string buddy, string buddyType, bool me)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				bool isParticipantSaved = (from p in dataStore.GChatParticipants
										   where p.GChatHistory.Id == gChatHistoryID && p.Buddy.buddy1.Equals(buddy)
										   select p).Count() > 0;
				if (isParticipantSaved) return;

				GChatParticipant participant = new GChatParticipant();
				participant.GChatHistory = (from p in dataStore.GChatHistories
											where p.Id == gChatHistoryID
											select p).FirstOrDefault();
				participant.Name = displayName.Trim();
				participant.Buddy_Types = (from p in dataStore.Buddy_Types
										   where p.Buddy_Type_Title.Equals(buddyType)
										   select p).FirstOrDefault();
				participant.Buddy = (from p in dataStore.Buddies
									 where p.buddy1.Equals(buddy)
									 select p).FirstOrDefault();
				participant.MyMark = me;
				dataStore.AddToGChatParticipants(participant);

				dataStore.SaveChanges();
			}
		}

		/// <summary>
		/// Times are converted to UTC before storing. Any exception raised while building or saving
		/// the message is caught inside, so the call always returns normally.
		/// </summary>
		public void SaveGChatMessage(long gChatHistoryID, string fromBuddy, string message, DateTime dateTime, bool isMyOutgoingMessage)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				try
				{
					string messageCleared = message;

					GChatMessage gChatMessage = new GChatMessage();

					gChatMessage.GChatHistory = (from p in dataStore.GChatHistories where p.Id == gChatHistoryID select p).FirstOrDefault();

					// Outgoing messages are attributed to the local user's participant recorded in
					// _myId.
					if (isMyOutgoingMessage)
					{
						long myCurrentID = _myId[gChatHistoryID];
						gChatMessage.GChatParticipant = (from p in dataStore.GChatParticipants where p.Id == myCurrentID select p).FirstOrDefault();
					}
					else
					{
						// For incoming text of the form "<Name>: text", the sender is first looked
						// up by display name within the history. Only when that lookup succeeds is
						// the "<Name>:" prefix removed from the stored text. Otherwise the
						// participant is looked up by the fromBuddy address, and the whole text is
						// kept.
						string participantName = GetPartisipantNameFromMessage(message);
						if (!string.IsNullOrEmpty(participantName))
						{
							var existingParticipant = (from p in dataStore.GChatParticipants
													   where p.GChatHistory.Id == gChatHistoryID && p.Name.Equals(participantName)
													   select p).FirstOrDefault();
							if (existingParticipant != null)
							{
								gChatMessage.GChatParticipant = existingParticipant;
								messageCleared = GetClearedMessage(message);
							}
							else
							{
								gChatMessage.GChatParticipant = (from p in dataStore.GChatParticipants
																 where p.GChatHistory.Id == gChatHistoryID && p.Buddy.buddy1.Equals(fromBuddy)
																 select p).FirstOrDefault();
							}
						}
						else
						{
							gChatMessage.GChatParticipant = (from p in dataStore.GChatParticipants
															 where p.GChatHistory.Id == gChatHistoryID && p.Buddy.buddy1.Equals(fromBuddy)
															 select p).FirstOrDefault();
						}
					}
					gChatMessage.Message = messageCleared;
					gChatMessage.MessageTime = TimeZone.CurrentTimeZone.ToUniversalTime(dateTime);
					dataStore.AddToGChatMessages(gChatMessage);
					dataStore.SaveChanges();
				}
				catch (Exception)
				{
				}
			}


		}

		/// <summary>
		/// Returns the position of the first colon when the text contains "&lt;" and "&gt;:", and
		/// -1 otherwise. Example: "&lt;Ann&gt;: hi" gives 5. The first colon is used even when it
		/// comes before the "&gt;:".
		/// </summary>
		private int GetIndexSeparatedNameFromMessage(string message)
		{
			int result = -1;

			if (message.Contains("<") && message.Contains(">:"))
			{
				result = message.IndexOf(':');
			}

			return result;
		}

		/// <summary>
		/// Example: for "&lt;Ann&gt;: hi", Remove(5) leaves "&lt;Ann&gt;", the angle brackets
		/// become spaces, and Trim gives "Ann". An index of 0 or -1 yields an empty string, which
		/// SaveGChatMessage treats as having no name.
		/// </summary>
		private string GetPartisipantNameFromMessage(string message)
		{
			string result = string.Empty;
			int indexSeparatedName = GetIndexSeparatedNameFromMessage(message);

			if (indexSeparatedName > 0)
			{
				result = message.Remove(indexSeparatedName).Replace('<', ' ').Replace('>', ' ').Trim();
			}

			return result;
		}

		/// <summary>
		/// Example: for "&lt;Ann&gt;: hi", Remove(0, 6) leaves " hi", and Trim gives "hi". Text
		/// without a name prefix yields an empty string.
		/// </summary>
		private string GetClearedMessage(string message)
		{
			string result = string.Empty;
			int indexSeparatedName = GetIndexSeparatedNameFromMessage(message);

			if (indexSeparatedName > 0)
			{
				result = message.Remove(0, indexSeparatedName + 1).Trim();
			}

			return result;
		}

		#endregion

		#region Reading processes (History, Participants, Messages)

		/// <summary>
		/// The table is filled while the context is still open, because FillCorespondence loads
		/// participant data for each message.
		/// </summary>
		public DataTable GetCorrespondenceHistory(long gChatHistoryID)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var corespondence = from p in ((System.Data.Entity.Core.Objects.ObjectQuery<GChatMessage>)dataStore.GChatMessages).Include("GChatParticipant")
									where p.GChatHistory.Id == gChatHistoryID
									select p;
				return FillCorespondence(dataStore, corespondence);
			}

		}

		/// <summary>
		/// Builds one row per message, in the order the query returns them. Messages without a
		/// participant get the group chat icon, no display name and IsMyMessage false.
		/// </summary>
		private DataTable FillCorespondence(ObvoRiaEntities dataStore, IEnumerable<GChatMessage> messages)
		{
			DataTable table = new DataTable();

			table.Columns.Add("ProtocolIcon");
			table.Columns.Add("IsMyMessage");
			table.Columns.Add("MessageTime", typeof(DateTime));
			table.Columns.Add("DisplayName");
			table.Columns.Add("Message");

			foreach (GChatMessage message in messages)
			{

				message.GChatParticipantReference.Load();
				if (message.GChatParticipant == null)
				{
					DataRow orphanRow = table.NewRow();
					orphanRow["ProtocolIcon"] = ProtocolIconName.GetCurrentProtocolIconName(BuddyType.GroupChat, null);
					orphanRow["IsMyMessage"] = false;
					orphanRow["MessageTime"] = message.MessageTime;
					orphanRow["DisplayName"] = string.Empty;
					orphanRow["Message"] = message.Message;
					table.Rows.Add(orphanRow);
					continue;
				}
				// The participant is queried again with Buddy_Types and Buddy included so that the
				// icon can be chosen from the buddy type and address.
				GChatParticipant messageParticipant = (from p in ((System.Data.Entity.Core.Objects.ObjectQuery<GChatParticipant>)dataStore.GChatParticipants).Include("Buddy_Types").Include("Buddy")
													   where p.Id == message.GChatParticipant.Id
													   select p).FirstOrDefault();
				messageParticipant.Buddy_TypesReference.Load();
				messageParticipant.BuddyReference.Load();

				DataRow row = table.NewRow();
				// MyMark is nullable, and .Value throws if it is null. For other people's messages
				// with a known buddy, Buddy_Type_Title must be the name of a BuddyType member, or
				// Enum.Parse throws. Example: the title "GroupChat" parses to BuddyType.GroupChat.
				if (message.GChatParticipant.MyMark.Value == false && messageParticipant.Buddy != null)
				{
					BuddyType currentBuddyType = (BuddyType)Enum.Parse(typeof(BuddyType), messageParticipant.Buddy_Types.Buddy_Type_Title);
					row["ProtocolIcon"] = ProtocolIconName.GetCurrentProtocolIconName(currentBuddyType, messageParticipant.Buddy.buddy1);
				}
				else
				{
					row["ProtocolIcon"] = ProtocolIconName.GetCurrentProtocolIconName(BuddyType.GroupChat, null);
				}
				row["IsMyMessage"] = message.GChatParticipant.MyMark;
				row["MessageTime"] = message.MessageTime;
				row["DisplayName"] = message.GChatParticipant.Name;
				row["Message"] = message.Message;

				table.Rows.Add(row);
			}

			return table;

		}

		private GChatParticipant GetParticipantInfo(long participantID)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				return (from item in ((System.Data.Entity.Core.Objects.ObjectQuery<GChatParticipant>)dataStore.GChatParticipants).Include("Buddy_Types").Include("Buddy")
						where item.Id == participantID
						select item).FirstOrDefault();
			}
		}


		#endregion

		/// <summary>
		/// Renames the history and its conversation record together, and only when both exist. If
		/// either is missing, nothing is changed.
		/// </summary>
		public void ChangeGChatHistoryName(long gChatHistoryRecordID, string newChatName)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var groupChatNameToChange = (from h in dataStore.GChatHistories
											 where h.Id == gChatHistoryRecordID
											 select h).FirstOrDefault();

				var chatNameToChange = (from p in dataStore.Group_Chat_Name
										where p.GChatHistory.Id == gChatHistoryRecordID
										select p).FirstOrDefault();

				if (groupChatNameToChange != null && chatNameToChange != null)
				{
					groupChatNameToChange.GChatName = newChatName;
					chatNameToChange.Name = newChatName;
					dataStore.SaveChanges();
				}
			}
		}

		/// <summary>
		/// The history must exist, otherwise the End assignment throws NullReferenceException.
		/// </summary>
		public void SetEndTimeCurrentGChatHistory(long gChatHistoryRecordID)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var groupChatHistory = (from h in dataStore.GChatHistories
										where h.Id == gChatHistoryRecordID
										select h).FirstOrDefault();

				groupChatHistory.End = TimeZone.CurrentTimeZone.ToUniversalTime(DateTime.Now);

				dataStore.SaveChanges();
			}
		}


		/// <summary>
		/// Adds a queue entry pairing the history with the synchronizer type. Nothing is added when
		/// either one is missing or the pair is already queued, so repeated calls add nothing. An
		/// exception on save is caught and discarded.
		/// </summary>
		public void PutHistoryToSync(long historyId, long synchronizerId)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				SynchronizerType synchronizerType = (from p in dataStore.SynchronizerTypes
													 where p.Id == synchronizerId
													 select p).FirstOrDefault();
				GChatHistory history = (from p in dataStore.GChatHistories
										where p.Id == historyId
										select p).FirstOrDefault();
				if (synchronizerType != null && history != null)
				{
					GChatHistorySynchQueue historyInSynchronizerQueue = (from p in dataStore.GChatHistorySynchQueues
																		 where p.GChatHistory.Id == historyId && p.SynchronizerType.Id == synchronizerId
																		 select p).FirstOrDefault();
					if (historyInSynchronizerQueue == null)
					{
						GChatHistorySynchQueue synchroItem = new GChatHistorySynchQueue
						{
							GChatHistory = history,
							SynchronizerType = synchronizerType
						};
						try
						{
							dataStore.AddToGChatHistorySynchQueues(synchroItem);
							dataStore.SaveChanges();
						}
						catch (Exception)
						{
						}
					}
				}
			}
		}


		/// <summary>
		/// Copies no handler list. It checks the event field for subscribers and invokes them
		/// synchronously with the given id.
		/// </summary>
		public void RaiseHistorySynchEvent(long historyId)
		{
			if (OnAddToSynchEvent != null)
			{
				OnAddToSynchEvent(this, new EventAddSynchHistory(historyId));
			}
		}

		/// <summary>
		/// Returns the histories queued for synchronizer type DbId. Queue rows whose history is
		/// null are dropped. The list is built before the context is disposed.
		/// </summary>
		public IEnumerable<GChatHistory> GetNotSyncGroupChatHistory(long DbId)
		{
			List<GChatHistory> histories = new List<GChatHistory>();

			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				List<GChatHistorySynchQueue> historiesList = (from h in dataStore.GChatHistorySynchQueues.Include("GChatHistory")
															  where h.SynchronizerType.Id.Equals(DbId)
															  select h).ToList();
				histories = (from h in historiesList
							 where h.GChatHistory != null
							 select h.GChatHistory).ToList();
			}

			return histories;
		}


		/// <summary>
		/// Each message's participant Buddy_Types is loaded while the context is open, so callers
		/// can read the participant's type from the detached results.
		/// </summary>
		public IEnumerable<GChatMessage> GetHistoryMessagesForSynchronize(long gChatHistoryId)
		{
			List<GChatMessage> messages = new List<GChatMessage>();
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				messages = (from m in ((System.Data.Entity.Core.Objects.ObjectQuery<GChatMessage>)dataStore.GChatMessages).Include("GChatParticipant").Include("GChatHistory")
							where m.GChatHistory.Id == gChatHistoryId
							select m).ToList();
				foreach (GChatMessage oneMessage in messages)
				{
					dataStore.LoadProperty(oneMessage.GChatParticipant, "Buddy_Types");
				}
			}

			return messages;
		}


		/// <summary>
		/// Only an ended history can be completed. Each message whose Id is in eventsId is flagged.
		/// The history is flagged and removed from DbId's queue only if every one of its messages
		/// was listed. Example: for messages 1, 2 and 3 with eventsId {1, 3}, messages 1 and 3 are
		/// flagged and the history stays queued. An ended history with no messages is marked
		/// synchronized at once. An open history flags nothing.
		/// </summary>
		public void SetHistoryItemSynch(long DbId, long gchatHistoryID, IEnumerable<long> eventsId)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				IEnumerable<GChatMessage> messages = from p in ((System.Data.Entity.Core.Objects.ObjectQuery<GChatMessage>)dataStore.GChatMessages).Include("GChatHistory")
													 where p.GChatHistory.Id == gchatHistoryID
													 select p;
				if (messages != null)
				{
					bool allSynch = true;
					GChatHistory history = (from h in dataStore.GChatHistories
											where h.Id == gchatHistoryID
											select h).FirstOrDefault();
					if (history.End.HasValue)
					{
						foreach (GChatMessage oneMessage in messages)
						{
							if (!eventsId.Contains(oneMessage.Id))
								allSynch = false;
							else
							{
								oneMessage.IsSynchronized = true;
							}
						}
					}
					else
					{
						allSynch = false;
					}
					if (allSynch)
					{
						history.IsSynchronized = true;
						DeleteHistoryFromSynchronizationQueue(dataStore, DbId, gchatHistoryID);
					}
					dataStore.SaveChanges();
				}
			}
		}

		/// <summary>
		/// Only marks the queue row for deletion. The caller's SaveChanges commits the deletion
		/// together with the flag updates.
		/// </summary>
		private void DeleteHistoryFromSynchronizationQueue(ObvoRiaEntities dataStore, long DbId, long gchatHistoryID)
		{
			GChatHistorySynchQueue deletedRecord = (from q in ((System.Data.Entity.Core.Objects.ObjectQuery<GChatHistorySynchQueue>)dataStore.GChatHistorySynchQueues).Include("GChatHistory")
													where q.GChatHistory.Id == gchatHistoryID && q.SynchronizerType.Id == DbId
													select q).FirstOrDefault();

			dataStore.GChatHistorySynchQueues.DeleteObject(deletedRecord);
		}

		#region group chat split

		/// <summary>
		/// Buddy_Types and Group_Chat_Name are included so that they stay readable after the
		/// context is disposed.
		/// </summary>
		public List<Group_Chat_Participant> GetGroupChatParticipants(long groupChatId)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				return (from id in
							((System.Data.Entity.Core.Objects.ObjectQuery<Group_Chat_Participant>)dataStore.Group_Chat_Participant).Include("Buddy_Types").Include("Group_Chat_Name")
						where id.Group_Chat_Name.Id == groupChatId
						select id).ToList();
			}
		}

		/// <summary>
		/// Loads the linked history for each conversation, so the detached records can be read
		/// without a context.
		/// </summary>
		public List<Group_Chat_Name> GetGroupChatNames()
		{
			List<Group_Chat_Name> conversationNames = new List<Group_Chat_Name>();

			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				foreach (Group_Chat_Name oneName in ((System.Data.Entity.Core.Objects.ObjectQuery<Group_Chat_Name>)dataStore.Group_Chat_Name).Include("GChatHistory"))
				{
					oneName.GChatHistoryReference.Load();
					conversationNames.Add(oneName);
				}
			}

			return conversationNames;
		}

		/// <summary>
		/// Both sides are lowercased before comparing. GetIdGroupChatNames and
		/// GetConversationByName instead compare with plain equality.
		/// </summary>
		public bool IsExistChatName(string name)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				return dataStore.Group_Chat_Name.Any(x => x.Name.ToLower() == name.ToLower());
			}
		}

		private long SaveConversationName(ObvoRiaEntities dataStore, Group_Chat_Name chatName)
		{
			dataStore.AddToGroup_Chat_Name(chatName);
			dataStore.SaveChanges();
			return chatName.Id;
		}

		/// <summary>
		/// Returns -1 when no conversation has exactly this name.
		/// </summary>
		public long GetIdGroupChatNames(string chatName)
		{
			long result;

			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var chatNameItem = dataStore.Group_Chat_Name.FirstOrDefault(x => x.Name == chatName);
				result = chatNameItem != null ? chatNameItem.Id : -1;
			}

			return result;
		}

		public long GetChatIdByGroupChatHistoryId(long groupChatHistoryId)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				Group_Chat_Name result = (from p in dataStore.Group_Chat_Name
										  where p.GChatHistory.Id == groupChatHistoryId
										  select p).FirstOrDefault();

				return result != null ? result.Id : -1;
			}
		}

		/// <summary>
		/// Removes the conversation participant that matches the buddy address and the buddy type
		/// id. Nothing happens if the history has no conversation or no such participant exists.
		/// </summary>
		public void DeleteParticipantFromGChatConversation(long gChatHistoryRecordID, long buddyTypes, string buddy)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{

				var gChatConversation = (from g in dataStore.Group_Chat_Name
										 where g.GChatHistory.Id == gChatHistoryRecordID
										 select g).FirstOrDefault();

				if (gChatConversation == null) return;

				var existedParticipant = (from p in dataStore.Group_Chat_Participant
										  where p.Group_Chat_Name.Id == gChatConversation.Id && p.Buddy.Equals(buddy) && p.Buddy_Types.Id == buddyTypes
										  select p).FirstOrDefault();

				if (existedParticipant != null)
				{
					dataStore.Group_Chat_Participant.DeleteObject(existedParticipant);
					dataStore.SaveChanges();
				}
			}

		}

		/// <summary>
		/// Creates the participant if no participant with this chat name, buddy and type exists. In
		/// both cases Display_Name is then overwritten, including with null when the argument is
		/// omitted.
		/// </summary>
		public void SaveConversationParticipant(long idChatName, long buddyTypes, string buddy, string displayName = null)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{

				var buddyType = (from bt in dataStore.Buddy_Types
								 where bt.Id == buddyTypes
								 select bt).FirstOrDefault();

				Group_Chat_Participant participant = (from p in dataStore.Group_Chat_Participant
													  where p.Group_Chat_Name.Id == idChatName && p.Buddy.Equals(buddy) && p.Buddy_Types.Id == buddyTypes
													  select p).FirstOrDefault();

				if (participant == null)
				{
					participant = new Group_Chat_Participant();
					var chatName = (from x in dataStore.Group_Chat_Name
									where x.Id == idChatName
									select x).FirstOrDefault();
					participant.Group_Chat_Name = chatName;
					participant.Buddy = buddy;
					participant.Buddy_Types = buddyType;
					dataStore.Group_Chat_Participant.AddObject(participant);
				}

				participant.Display_Name = displayName;
				dataStore.SaveChanges();
			}

		}

		/// <summary>
		/// The conversation is matched again by Id in a new context, because the passed object is
		/// detached. SaveChanges runs even when nothing was found.
		/// </summary>
		public void DeleteConversation(Group_Chat_Name conversation)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var result = (from x in dataStore.Group_Chat_Name
							  where x.Id == conversation.Id
							  select x).FirstOrDefault();

				if (result != null)
				{
					dataStore.Group_Chat_Name.DeleteObject(result);
				}

				dataStore.SaveChanges();
			}
		}

		/// <summary>
		/// Guid.Empty returns -1 without a query. Other values are compared in their ToString form,
		/// which matches how CreateCurrentGroupChatHistory stores them.
		/// </summary>
		public long FindHistoryIdByGuid(Guid guid)
		{
			if (guid == Guid.Empty)
			{
				return -1;
			}

			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				string res = guid.ToString();
				var result = dataStore.GChatHistories.FirstOrDefault(item => item.Guid == res);
				return result != null ? result.Id : -1;
			}
		}

		/// <summary>
		/// The conversation must exist, otherwise reading its GChatHistory throws. A conversation
		/// without a history yields an empty string.
		/// </summary>
		public string GetGuidHistoryByIdConversation(long gChatConversationRecordID)
		{

			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var conversation = (from item in ((System.Data.Entity.Core.Objects.ObjectQuery<Group_Chat_Name>)dataStore.Group_Chat_Name).Include("GChatHistory")
									where item.Id == gChatConversationRecordID
									select item).FirstOrDefault();

				return conversation.GChatHistory != null ? conversation.GChatHistory.Guid : string.Empty;

			}

		}

		/// <summary>
		/// Returns Guid.Empty when the history is missing. The stored text must parse as a Guid, or
		/// Guid.Parse throws FormatException.
		/// </summary>
		public Guid GetGuidHistoryById(long gChatHistoryRecordID)
		{
			Guid res = Guid.Empty;
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var history = (from item in dataStore.GChatHistories
							   where item.Id == gChatHistoryRecordID
							   select item).FirstOrDefault();

				if (history != null)
				{
					res = Guid.Parse(history.Guid);
				}

				return res;
			}
		}

		/// <summary>
		/// Updates the name of the history's existing conversation, or creates one linked to the
		/// history. The history must exist, because historyTable.Id is read. Returns the
		/// conversation Id after saving.
		/// </summary>
		public long SaveGChatConversation(string gChatName, long gChatHistoryRecordID)
		{

			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{

				GChatHistory historyTable = (from item in dataStore.GChatHistories
											 where item.Id == gChatHistoryRecordID
											 select item).FirstOrDefault();

				Group_Chat_Name chatName = (from n in dataStore.Group_Chat_Name
											where n.GChatHistory.Id.Equals(historyTable.Id)
											select n).FirstOrDefault();

				if (chatName != null)
				{
					chatName.Name = gChatName;
				}
				else
				{ //not exits so create new Group_Chat_Name record
					chatName = new Group_Chat_Name();
					chatName.Name = gChatName;
					chatName.GChatHistory = historyTable;
					dataStore.Group_Chat_Name.AddObject(chatName);
				}

				dataStore.SaveChanges();
				return chatName.Id;
			}
		}

		private GChatHistory GetGChatHistoryByID(long gChatHistoryRecordID)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var history = (from item in dataStore.GChatHistories
							   where item.Id == gChatHistoryRecordID
							   select item).FirstOrDefault();

				return history;
			}
		}

		/// <summary>
		/// Finds the participant row marked as the local user for a history, or returns -1. It
		/// pairs with SetCurrentHistoryToContinueRecord so that _myId can be rebuilt when an
		/// earlier history is reopened.
		/// </summary>
		public long GetMyCurrentparticipantID(long loadingHistoryID)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var participant = (from item in ((System.Data.Entity.Core.Objects.ObjectQuery<GChatParticipant>)dataStore.GChatParticipants).Include("GChatHistory")
								   where item.GChatHistory.Id == loadingHistoryID && item.MyMark.Value == true
								   select item).FirstOrDefault();

				return participant != null ? participant.Id : -1;
			}
		}

		/// <summary>
		/// Unlike the Add in CreateCurrentGroupChatHistory, this skips existing keys, so reopening
		/// the same history twice does not throw.
		/// </summary>
		public void SetCurrentHistoryToContinueRecord(long loadingHistoryID, long currentMyParticipant)
		{
			if (!_myId.ContainsKey(loadingHistoryID))
			{
				_myId.Add(loadingHistoryID, currentMyParticipant);
			}
		}

		/// <summary>
		/// Deletes conversation records whose history has no messages and which have no
		/// conversation participants. The histories themselves are kept.
		/// </summary>
		public void ClearEmptyHistoryes()
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				List<Group_Chat_Name> emptyHistories = (from h in ((System.Data.Entity.Core.Objects.ObjectQuery<Group_Chat_Name>)dataStore.Group_Chat_Name).Include("GChatHistory")
														where h.GChatHistory.GChatMessages.Count == 0 && h.Group_Chat_Participant.Count == 0
														select h).ToList();

				foreach (Group_Chat_Name item in emptyHistories)
				{
					if (item != null)
						dataStore.Group_Chat_Name.DeleteObject(item);
				}
				dataStore.SaveChanges();
			}
		}

		public long GetConversationByName(string gchatName)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var conversation = (from item in dataStore.Group_Chat_Name
									where item.Name.Equals(gchatName)
									select item).FirstOrDefault();

				return conversation != null ? conversation.Id : -1;
			}
		}

		/// <summary>
		/// Returns -1 when the conversation is missing or has no linked history.
		/// </summary>
		public long GetHistoryIDByConversation(long conversationID)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				long result = -1;
				var conversation = (from item in dataStore.Group_Chat_Name.Include("GChatHistory")
									where item.Id == conversationID
									select item).FirstOrDefault();

				if (conversation != null && conversation.GChatHistory != null)
				{
					result = conversation.GChatHistory.Id;
				}

				return result;
			}

		}

		public long FindHistoryIdByName(string gchatName)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var result = (from item in dataStore.GChatHistories
							  where item.GChatName.Equals(gchatName)
							  select item).FirstOrDefault();

				return result != null ? result.Id : -1;
			}
		}

		/// <summary>
		/// The list is built before the context closes, with Buddy and Buddy_Types included so they
		/// can be read afterwards.
		/// </summary>
		public IEnumerable<GChatParticipant> GetParticipantsById(long historyId)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				var participants = from p in ((System.Data.Entity.Core.Objects.ObjectQuery<GChatParticipant>)dataStore.GChatParticipants).Include("Buddy").Include("Buddy_Types")
								   where p.GChatHistory.Id == historyId
								   select p;
				return participants.ToList();
			}
		}

		public void ClearMyId()
		{
			_myId.Clear();
		}

		#endregion

		#region Note

		public void UpdateNote(Guid historyId, string text)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				UpdateNote(dataStore, historyId, text);
			}
		}

		/// <summary>
		/// Setting the note clears IsSynchronized. After saving, the event is raised so that
		/// subscribers see the history as changed. An unknown Guid changes nothing and raises no
		/// event.
		/// </summary>
		private void UpdateNote(ObvoRiaEntities dataStore, Guid historyGuid, string text)
		{
			GChatHistory result = GetGChatHistoryByGuid(dataStore, historyGuid);
			if (result != null)
			{
				result.Note = text;
				result.IsSynchronized = false;
			}
			dataStore.SaveChanges();
			if (result != null)
			{
				RaiseHistorySynchEvent(result.Id);
			}
		}

		private GChatHistory GetGChatHistoryByGuid(ObvoRiaEntities dataStore, Guid gChatHistoryGuid)
		{
			return (from item in dataStore.GChatHistories
					where item.Guid.Equals(gChatHistoryGuid.ToString())
					select item).FirstOrDefault();
		}

		/// <summary>
		/// Returns an empty string both for an unknown Guid and for a null or empty note.
		/// </summary>
		public string GetNoteByGChatHistory(Guid gChatHistoryGuid)
		{
			string res = string.Empty;
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				GChatHistory item = GetGChatHistoryByGuid(dataStore, gChatHistoryGuid);
				if (item != null)
				{
					res = string.IsNullOrEmpty(item.Note) ? string.Empty : item.Note;
				}
			}
			return res;
		}
		#endregion

		/// <summary>
		/// Reads a fresh copy of the conversation with its history included. Returns null if the Id
		/// is not found.
		/// </summary>
		public Group_Chat_Name UpdateGroup_Chat_NameValues(long groupChatNameItem)
		{
			using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
			{
				return (from n in ((System.Data.Entity.Core.Objects.ObjectQuery<Group_Chat_Name>)dataStore.Group_Chat_Name).Include("GChatHistory")
						where n.Id == groupChatNameItem
						select n).FirstOrDefault();
			}
		}
	}
}
