/*
 * Reassigns History rows to contacts. For each buddy it picks the event types that apply from the
 * buddy's type, then runs a parameterized SQLite UPDATE. That UPDATE sets Contact_Id to the
 * buddy's contact on rows whose Remote_Party_Id matches the buddy address. Buddies come either as
 * type/ID pairs, looked up through the shared ContactListMethods instance inside a context the
 * public method opens and disposes, or as loaded Buddy entities. Phone addresses without an @
 * longer than seven characters are matched on their last seven characters with LIKE.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Objects;
using System.Data.SQLite;
using System.Linq;
using DataStore.Operations;
using NLog;
using ElleLia.Common;
using ElleLia.Enums;

namespace DataStore.HistoryProcessing.ContactResolving
{
    /// <summary>
    /// Contains logic for working with a History table
    /// </summary>
    public class HistoryContactResolver
    {
        #region Fields

        private const string RCallType = "CALL";
        private const string RIMType = "IM";
        private const string RSmsType = "SMS";
        private const string RFile = "FILE";

        // Class logger
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static readonly HistoryContactResolver _instance = new HistoryContactResolver();
        private readonly ContactListMethods _storage = ContactListMethods.Instance;

        #endregion

        #region Properties

        /// <summary>
        /// Singletone instance
        /// </summary>
        public static HistoryContactResolver Instance
        {
            get { return _instance; }
        }

        #endregion


        #region Constructor

        /// <summary>
        /// Private constructor, because this is a singletone
        /// </summary>
        private HistoryContactResolver()
        {
        }

        #endregion

        /// <summary>
        /// Opens one entity context for the whole batch and disposes it afterwards; callers that
        /// already hold loaded Buddy entities use the other public overload.
        /// </summary>
        public void ResolveHistoryForBuddy(IEnumerable<BuddyInfoWithType> buddies)
        {
            using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                ResolveHistoryForBuddy(dataStore, buddies);
            }
        }

        /// <summary>
        /// Each pair is resolved by ID and type, and pairs with no matching Buddy are skipped.
        /// SIP_C_P counts as both a message and a phone type, so it updates all four event types.
        /// </summary>
        private void ResolveHistoryForBuddy(ObvoRiaEntities dataStore, IEnumerable<BuddyInfoWithType> buddies)
        {

            foreach (var item in buddies)
            {
                // Type is stored as long and cast to the enum; a value matching no listed case
                // gives false for both flags, so nothing is updated.
                bool usePhoneType = IsUsePhoneType((BuddyType)item.Type);
                bool useMessageType = IsUseMessageType((BuddyType)item.Type);
                Buddy buddy = _storage.GetSingleBuddy(dataStore, item.ID, item.Type);

                if (buddy != null)
                {
                    if (useMessageType)
                    {
                        UpdateHistory(buddy, RIMType, null);
                        UpdateHistory(buddy, RFile, null);
                    }
                    if (usePhoneType)
                    {
                        UpdateHistory(buddy, RCallType, null);
                        UpdateHistory(buddy, RSmsType, null);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the type from each Buddy's Buddy_Types, so that must be loaded or loadable; the
        /// updates below go through their own SQLite connection and do not use dataStore.
        /// </summary>
        public void ResolveHistoryForBuddy(ObvoRiaEntities dataStore, IEnumerable<Buddy> buddies)
        {
            foreach (var item in buddies)
            {
                bool usePhoneType = IsUsePhoneType((BuddyType)item.Buddy_Types.Id);
                bool useMessageType = IsUseMessageType((BuddyType)item.Buddy_Types.Id);

                if (useMessageType)
                {
                    UpdateHistory(item, RIMType, null);
                    UpdateHistory(item, RFile, null);
                }
                if (usePhoneType)
                {
                    UpdateHistory(item, RCallType, null);
                    UpdateHistory(item, RSmsType, null);
                }
            }
        }

        /// <summary>
        /// Update History for buddy
        /// </summary>
        /// <param name="buddy">Contact which History is updated</param>
        /// <param name="eventType">Type of History event: Call or Message</param>
        /// <param name="contactToUpdate">Optional updated Contact object</param>
        private void UpdateHistory(Buddy buddy, string eventType, Contact contactToUpdate = null)
        {
            // A null buddy is a no-op. Callers in this class always pass null for contactToUpdate,
            // so the buddy's own Contact supplies the Id.
            if (buddy == null)
            {
                return;
            }

            if (contactToUpdate == null)
            {
                contactToUpdate = buddy.Contact;
            }

            // The raw address; the phone branch may rewrite it before it is bound as @buddy.
            string value = buddy.buddy1;
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            string query = string.Empty;
            // Writes go straight to the SQLite file at ApplicationFolders.DBPath, outside any
            // entity context, so entities already tracked by a context keep their old Contact
            // until reloaded.
            string connectionString = string.Format("data source={0};enlist=false", ApplicationFolders.DBPath);

            // The query stays empty for event types not listed and for CALL/SMS buddy types not
            // listed below, and an empty query skips the database call.
            switch (eventType)
            {
                case RFile:
                case RIMType:
                    {
                        // COLLATE NOCASE makes the address comparison ignore letter case.
                        query = string.Format("UPDATE History SET Contact_Id = @ID WHERE Remote_Party_Id = @buddy COLLATE NOCASE AND Event_Type = @eventType");
                        break;
                    }
                case RSmsType:
                case RCallType:
                    {
                        switch ((BuddyType)buddy.Buddy_Types.Id)
                        {
                            case BuddyType.SIP_C_P:
                                {
                                    query = string.Format("UPDATE History SET Contact_Id = @ID WHERE Remote_Party_Id = @buddy COLLATE NOCASE AND Event_Type = @eventType");
                                    break;
                                }
                            // Check for sip phone or skype (they have symbol @ in thier addresses)
                            case BuddyType.PHONE:
                            case BuddyType.SKYPE:
                            case BuddyType.RC_NAME:
                            case BuddyType.B_MYSELF_PHONE:
                            case BuddyType.OtherPhone:
                                {
                                    // Only the lowercase four-character prefix is removed; the
                                    // comparison is case-sensitive.
                                    if (value.StartsWith("sip:"))
                                    {
                                        value = value.Remove(0, 4);
                                    }

                                    // Addresses containing @ are matched exactly, without cleaning
                                    // or truncation.
                                    if (value.Contains("@"))
                                    {
                                        query = string.Format("UPDATE History SET Contact_Id = @ID WHERE Remote_Party_Id = @buddy COLLATE NOCASE AND Event_Type = @eventType");
                                    }
                                    else
                                    {
                                        // Other addresses pass through
                                        // GetAdressWithoutIllegalSymbols with space, plus, minus
                                        // and parentheses before matching.
                                        value = ContactUtility.GetAdressWithoutIllegalSymbols(" +-()".ToCharArray(), value);

                                        // Longer values match by suffix: if the cleaned value is
                                        // 15551234567, Substring keeps 1234567 and the % prefix
                                        // gives the LIKE pattern %1234567, matching any
                                        // Remote_Party_Id ending in those seven characters. Values
                                        // of seven characters or fewer use exact equality.
                                        if (value.Length > 7)
                                        {
                                            value = value.Substring(value.Length - 7);
                                            query = string.Format("UPDATE History SET Contact_Id = @ID WHERE Remote_Party_Id Like (@buddy) COLLATE NOCASE AND Event_Type = @eventType");
                                            value = ('%').ToString() + value;
                                        }
                                        else
                                        {
                                            query = string.Format("UPDATE History SET Contact_Id = @ID WHERE Remote_Party_Id = @buddy COLLATE NOCASE AND Event_Type = @eventType");
                                        }
                                    }
                                    break;
                                }

                        }
                        break;
                    }

            }

            // The three parameters bind the contact Id, the possibly rewritten address and the
            // event type constant, which also filters Event_Type.
            if (!string.IsNullOrEmpty(query))
            {
                DBHalper dbHelper = new DBHalper(connectionString);
                param.Add(new SQLiteParameter("ID", contactToUpdate.Id));
                param.Add(new SQLiteParameter("buddy", value));
                param.Add(new SQLiteParameter("eventType", eventType));
                dbHelper.ExecuteQuare(query, param.ToArray());
            }
        }

        /// <summary>
        /// Assigns contactToUpdate to each given row through HistoryMap, then saves all changes of
        /// dataStore at once; a null sequence does nothing.
        /// </summary>
        private void SaveHistoryChanges(ObvoRiaEntities dataStore, IEnumerable<History> historyItems, Contact contactToUpdate)
        {
            if (historyItems == null)
            {
                return;
            }

            foreach (History item in historyItems)
            {
                _storage.HistoryMap.UpdateContactInHistoryItem(dataStore, item, contactToUpdate);
            }

            try
            {
                dataStore.SaveChanges();
            }
            catch (OptimisticConcurrencyException)
            {
                try
                {
                    // On a concurrency conflict ClientWins re-reads store values but keeps the
                    // local changes, and the save is retried once; a second failure is logged and
                    // swallowed, while other exceptions from the first save propagate.
                    dataStore.Refresh(RefreshMode.ClientWins, historyItems);
                    dataStore.SaveChanges();
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
        }

        #region Utils

        /// <summary>
        /// Types whose history is calls and SMS; PAGER and unlisted types return false.
        /// </summary>
        private bool IsUsePhoneType(BuddyType type)
        {
            bool usePhoneType = false;
            switch (type)
            {
                case BuddyType.PHONE:
                case BuddyType.SIP_C_P:
                case BuddyType.SKYPE:
                case BuddyType.RC_NAME:
                case BuddyType.B_MYSELF_PHONE:
                case BuddyType.OtherPhone:
                    usePhoneType = true;
                    break;
                case BuddyType.PAGER:
                default:
                    break;
            }
            return usePhoneType;
        }

        /// <summary>
        /// Types whose history is IM and file events; SIP_C_P is also a phone type.
        /// </summary>
        private bool IsUseMessageType(BuddyType type)
        {
            bool useMessageType = false;
            switch (type)
            {
                case BuddyType.PAGER:
                case BuddyType.SIP_C_P:
                case BuddyType.OFFICE_COMM_SERVER:
                case BuddyType.MYSELF_LINKEDIN:
                case BuddyType.OTHER_LINKEDIN:
                    useMessageType = true;
                    break;
                default: break;
            }
            return useMessageType;
        }

        /// <summary>
        /// Skype phone addresses always use exact matching, with no prefix stripping or suffix
        /// rule.
        /// </summary>
        private IEnumerable<History> GetSkypePhoneHistory(ObvoRiaEntities dataStore, string buddyValue, string eventType)
        {
            return GetHistoryEquals(dataStore, buddyValue, eventType);
        }

        /// <summary>
        /// Returns matching rows instead of updating them, using the same rules as the phone branch
        /// of UpdateHistory; type is compared to Skype ignoring case.
        /// </summary>
        private IEnumerable<History> GetPhoneHistory(ObvoRiaEntities dataStore, string buddyValue, string eventType, string type)
        {
            if (type.Equals("Skype", StringComparison.CurrentCultureIgnoreCase))
            {
                return GetSkypePhoneHistory(dataStore, buddyValue, eventType);
            }

            if (buddyValue.StartsWith("sip:"))
            {
                buddyValue = buddyValue.Remove(0, 4);
            }

            IEnumerable<History> result;
            if (buddyValue.Contains("@"))
            {
                result = GetHistoryEquals(dataStore, buddyValue, eventType);
            }
            else
            {
                result = ResolveNamePhones(dataStore, buddyValue, eventType);
            }
            return result;
        }

        /// <summary>
        /// Only builds a query, which runs when enumerated. Unlike the SQL update, which overwrites
        /// any Contact_Id, it selects only rows of the event type that have no Contact yet.
        /// </summary>
        private IEnumerable<History> GetHistoryEquals(ObvoRiaEntities dataStore, string buddyValue, string eventType)
        {
            return
                dataStore.Histories.Include("Contact")
                    .Where(p => p.Event_Type.Equals(eventType) && p.Contact == null && p.Remote_Party_Id.Equals(buddyValue, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// AsEnumerable pulls every History row with its Contact into memory and filters there;
        /// EndsWith here is case-sensitive, and ToList materializes the result at once.
        /// </summary>
        private List<History> GetHistoryEnds(ObvoRiaEntities dataStore, string buddyValue, string eventType)
        {
            return
                dataStore.Histories.Include("Contact").AsEnumerable()
                    .Where(p => (p.Event_Type.Equals(eventType) && p.Contact == null && p.Remote_Party_Id.EndsWith(buddyValue))).ToList();
        }

        /// <summary>
        /// Same seven-character rule as UpdateHistory: a cleaned value of 5551234 matches exactly,
        /// while 15551234567 matches by its ending 1234567.
        /// </summary>
        private IEnumerable<History> ResolveNamePhones(ObvoRiaEntities dataStore, string buddyValue, string eventType)
        {
            buddyValue = ContactUtility.GetAdressWithoutIllegalSymbols(" +-()".ToCharArray(), buddyValue);

            IEnumerable<History> result;
            if (buddyValue.Length > 7)
            {
                buddyValue = buddyValue.Substring(buddyValue.Length - 7);
                result = GetHistoryEnds(dataStore, buddyValue, eventType);
            }
            else
            {
                result = GetHistoryEquals(dataStore, buddyValue, eventType);
            }
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Key for a buddy lookup: Type holds a BuddyType value as long and ID the buddy address, both
    /// passed to GetSingleBuddy.
    /// </summary>
    public class BuddyInfoWithType
    {
        public long Type { get; set; }
        public string ID { get; set; }

        public BuddyInfoWithType() { }
        public BuddyInfoWithType(long type, string buddy)
        {
            Type = type;
            ID = buddy;
        }
    }
}
