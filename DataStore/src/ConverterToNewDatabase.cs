/*
 * Upgrades a local SQLite contacts-and-history database in place to the schema the rest of the
 * program reads. ConvertDB runs a fixed chain of steps. The first step finds or creates the
 * database file. When the file still has the legacy Categories_Contacts table, it backs the file
 * up, replaces it with a template copy, and migrates categories, buddy types, contacts, buddies
 * and history into it through the ObvoRiaEntities context. Most later steps reopen the working
 * file with raw SQLite commands and add a table, column, view or lookup row only when a check
 * shows it is missing. The connection and file paths are shared fields, so the first step must run
 * before the others.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using NLog;
using ElleLia.Common;
using ElleLia.Enums;

namespace DataStore
{
    /// <summary>
    /// Holds the state of one upgrade run: id-mapping dictionaries filled during migration, the two
    /// file paths, and a single SQLite connection that each step replaces and closes.
    /// </summary>
    public class ConverterToNewDatabase
    {
        /// <summary>
        /// Path relative to Program Files where FileCopy first looks for the template database;
        /// FileCopy falls back to a DB folder under the current directory.
        /// </summary>
        private static readonly string RDbFilePath = Path.Combine("RalreLix", "GWTalk", "DB", "ObvoRia.db3");

        /// <summary>
        /// Table name passed to CheckDatabaseForTableExist by AddTableForSetPriorityContactAction;
        /// it must match the literal name in CreatePriorityContactAction's CREATE TABLE statement.
        /// </summary>
        private const string RDbTablePriorityTypes = "PriorityTypes";
        /// <summary>
        /// Must match the literal table name in CreateConversationName. AddFieldsToLoadGChatHistory
        /// also uses it as the target of the GChatHistoryID column.
        /// </summary>
        private const string RDbTableConversationName = "Group_Chat_Name";
        /// <summary>
        /// Must match the literal table name in CreateParticipant, because the existence check
        /// compares the names exactly.
        /// </summary>
        private const string RDbTableConversationParticipant = "Group_Chat_Participant";
        public const string RLastUpdateColumn = "LastUpdate";
        /// <summary>
        /// Shared by ConvertCategories, which reads old category rows from this table, and by
        /// UpdateCategories, which adds LastUpdate to it.
        /// </summary>
        public const string RCategoriesTable = "Categories";
        private const string EXCHANGEONLINEAB = "exchangeonlineab";
        private const string PINCATEGORY = "pincategory";
        /// <summary>
        /// Text that CreateEmptyStringParameter binds under the name EMPTYSTRING; the same words
        /// are the default for ScheduledPost.Reason.
        /// </summary>
        private const string _emptyString = "There is no errors";
        /// <summary>
        /// Suffix that UpdateOldFacebookContacts removes from buddy addresses of type id 2.
        /// </summary>
        private const string RFacebookDamainName = "@chat.facebook.com";
        /// <summary>
        /// After the suffix is removed, the first occurrence of this character anywhere in the
        /// address is deleted as well.
        /// </summary>
        private const string RFacebookBuddyStartSign = "-";

        /// <summary>
        /// Maps an old contact id to one old category id, taken from Categories_Contacts. It also
        /// acts as a filter: ConvertContactsWithBuddies migrates only contacts that have a key
        /// here.
        /// </summary>
        private readonly Dictionary<long, long> _categoriesContacts = new Dictionary<long, long>();
        /// <summary>
        /// Maps an old buddy type id to the type with the same title in the new database.
        /// ConvertBuddies indexes it directly, so every Buddy_Type_Id in the old Buddies rows must
        /// have an entry, or the lookup throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<long, Buddy_Types> _idsBuddyTypes = new Dictionary<long, Buddy_Types>();
        /// <summary>
        /// Maps an old category type id to the type with the same title in the new database;
        /// GetNewCategoryType returns null for ids that are not here.
        /// </summary>
        private readonly Dictionary<long, Categories_Type> _idsCategoryTypes = new Dictionary<long, Categories_Type>();
        /// <summary>
        /// Maps an old category id to the Category used in the new database, whether it already
        /// existed or was added during this run; ConvertContactsWithBuddies reads it through
        /// GetNewCategory.
        /// </summary>
        private readonly Dictionary<long, Category> _idsCategories = new Dictionary<long, Category>();
        /// <summary>
        /// Maps an old contact id to the Contact built for it, so ConvertHistories can attach
        /// history rows to migrated contacts.
        /// </summary>
        private readonly Dictionary<long, Contact> _idsContacts = new Dictionary<long, Contact>();
        /// <summary>
        /// Categories by title, including ones added but not yet saved. A database query cannot see
        /// unsaved entities, so this lets two old rows with the same title share one new Category.
        /// </summary>
        private readonly Dictionary<string, Category> _newCategories = new Dictionary<string, Category>();
        /// <summary>
        /// Caches buddy type lookups by title, including null results, so each distinct title is
        /// queried at most once during migration.
        /// </summary>
        private readonly Dictionary<string, Buddy_Types> _newBuddyTypes = new Dictionary<string, Buddy_Types>();
        /// <summary>
        /// During migration this points at the backup file. SetupDatabaseConnection replaces it
        /// with a connection to _oldFilePath, and each schema step closes it when done.
        /// </summary>
        private SQLiteConnection _sqliteOldConnection;
        /// <summary>
        /// Set by FileCopy to the template path and then reset to the working file path once
        /// migration starts.
        /// </summary>
        private string _newFilePath = string.Empty;
        /// <summary>
        /// Working database path, written by ApplicationFolders.CheckAndCreateDB; every step after
        /// migration reconnects to it.
        /// </summary>
        private string _oldFilePath = string.Empty;

        /// <summary>
        /// Comma-separated online address book ids of migrated categories whose new type id is 2.
        /// Each id is appended after a comma, so two ids A and B give ",A,B".
        /// </summary>
        public string OnlineCategoryBooksIds { get; private set; }
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Runs every upgrade step in order. Later steps rely on earlier ones: the contact view
        /// reads the ContactMarker column, the GChat column additions need the GChat tables, and
        /// the Group_Chat_Name column needs that table.
        /// </summary>
        public void ConvertDB()
        {

            // Must run first: it sets _oldFilePath and creates _sqliteOldConnection.
            // SetupDatabaseConnection reads that connection's State, so it needs the connection to
            // exist.
            ConvertDataBaseToVersionTwo();
            AddDefaultAvatarField();
            ConvertDataBaseToVersionThree();
            UpdateHistorySynchronization();
            AddGuidFieldToHistory();
            AddTwitterBuddyType();
            AddIsSecureColumn();
            AddAimBuddyType();
            AddLyncBuddyType();
            AddICQBuddyType();
            AddDropboxBuddyType();
            AddExchangeCategoryType();
            AddMarkerColumnToContactsTable();
            AddMarkedContactsTable();
            AddPinCategoryType();
            AddTablesForSchedulingPost();
            AddTableForSetPriorityContactAction();
            AddTableForGroupChat();
            // Comes after AddMarkerColumnToContactsTable because the recreated view selects
            // Contacts.ContactMarker.
            CreateNewContactListView();
            AddTablesForGroupChatHistory();
            // Comes after AddTablesForGroupChatHistory, which creates the GChatMessage and
            // GChatHistory tables these columns are added to.
            AddFieldsToGChatTables();
            AddFieldsToLoadGChatHistory();
            UpdateCategories();
            // Runs on every call. Addresses already stripped no longer contain the domain suffix,
            // so the query does not select them again.
            UpdateOldFacebookContacts();
        }

        private void UpdateOldFacebookContacts()
        {
            using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                // The filter runs in the database; changes made inside the loop are tracked by the
                // context and written together by SaveChanges below.
                foreach (Buddy buddy in dataStore.Buddies.Include("Buddy_Types").Where(x => x.Buddy_Types.Id == 2 && x.buddy1.Contains(RFacebookDamainName)))
                {
                    buddy.buddy1 = buddy.buddy1.Replace(RFacebookDamainName, string.Empty);
                    int index = buddy.buddy1.IndexOf(RFacebookBuddyStartSign);
                    // IndexOf returns -1 when there is no dash, and then the address is left as it
                    // is after the suffix was removed.
                    if (index > -1)
                    {
                        buddy.buddy1 = buddy.buddy1.Remove(index, 1);
                    }
                }

                dataStore.SaveChanges();
            }
        }

        /// <summary>
        /// Adds the LastUpdate DATETIME column to Categories when it is missing. Running it again
        /// does nothing, because the column check then succeeds.
        /// </summary>
        private void UpdateCategories()
        {
            SetupDatabaseConnection();
            if (!CheckColumnIsExist(RLastUpdateColumn, RCategoriesTable))
            {
                AddColumnInTable(RCategoriesTable, RLastUpdateColumn, "DATETIME");
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// Inserts the Lync row into Buddy_Types only when no row has that title, so repeated runs
        /// add nothing.
        /// </summary>
        private void AddLyncBuddyType()
        {
            SetupDatabaseConnection();

            bool lyncBuddyTypeExists = CheckDatabaseForLyncBuddyType();
            if (!lyncBuddyTypeExists)
            {
                InsertLyncInBuddyTypesTable();
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// Same check-then-insert pattern for ICQ; the id and title both come from the BuddyType
        /// enum.
        /// </summary>
        private void AddICQBuddyType()
        {
            SetupDatabaseConnection();

            bool icqBuddyTypeExists = CheckDatabaseForICQBuddyType();
            if (!icqBuddyTypeExists)
            {
                InsertICQInBuddyTypesTable();
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// Adds the Dropbox buddy type if it is missing, then always backfills History rows,
        /// whether or not the type was just inserted.
        /// </summary>
        private void AddDropboxBuddyType()
        {
            SetupDatabaseConnection();

            bool dropboxBuddyTypeExists = CheckDatabaseForDropboxBuddyType();
            if (!dropboxBuddyTypeExists)
            {
                InsertDropboxInBuddyTypesTable();
            }

            // Changes only rows whose Account_Type is still NULL, so later runs find nothing left
            // to update.
            UpdateHistoryTableUsingDropbox();

            CloseDatabaseConnection();
        }

        /// <summary>
        /// Sets Account_Type to the integer value of BuddyType.Dropbox, written as quoted text, on
        /// FILE events whose remote party is 'DropBox' and whose type is empty.
        /// </summary>
        private void UpdateHistoryTableUsingDropbox()
        {
            string commandText = string.Format("UPDATE History SET Account_Type = '{0}' WHERE Account_Type IS NULL AND Event_Type = 'FILE' AND Remote_Party_Id = 'DropBox'",
                (int)BuddyType.Dropbox);
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection) { CommandText = commandText })
            {
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts a row whose Id is the enum's integer value and whose title is the enum name, so
        /// table ids line up with the enum values that GetBuddyType looks up.
        /// </summary>
        private void InsertICQInBuddyTypesTable()
        {
            string commandText = string.Format("INSERT INTO Buddy_Types (Id, Buddy_Type_Title) VALUES ({0}, \"{1}\")",
                (int)BuddyType.ICQ, BuddyType.ICQ);
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection) { CommandText = commandText })
            {
                commandResult.ExecuteNonQuery();
            }
        }

        private void InsertDropboxInBuddyTypesTable()
        {
            string commandText = string.Format("INSERT INTO Buddy_Types (Id, Buddy_Type_Title) VALUES ({0}, \"{1}\")",
                (int)BuddyType.Dropbox, BuddyType.Dropbox);
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection) { CommandText = commandText })
            {
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reading one row is enough: true means at least one Buddy_Types title matches. LIKE
        /// without wildcards matches the whole title, ignoring ASCII case.
        /// </summary>
        private bool CheckDatabaseForICQBuddyType()
        {
            string commandText = string.Format("SELECT * FROM Buddy_Types WHERE Buddy_Type_Title like '{0}'", BuddyType.ICQ);
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection) { CommandText = commandText })
            {
                using (SQLiteDataReader reader = commandResult.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }

        /// <summary>
        /// Same title check as for ICQ, using the Dropbox enum name as the pattern.
        /// </summary>
        private bool CheckDatabaseForDropboxBuddyType()
        {
            string commandText = string.Format("SELECT * FROM Buddy_Types WHERE Buddy_Type_Title like '{0}'",
                BuddyType.Dropbox);
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection) { CommandText = commandText })
            {
                using (SQLiteDataReader reader = commandResult.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }

        /// <summary>
        /// Finds or creates the working file. If the file still has the legacy Categories_Contacts
        /// table, it keeps a backup, swaps in a fresh template, and copies the data from the backup
        /// into the new schema through the entity context. Files without that table are left
        /// unchanged here.
        /// </summary>
        public void ConvertDataBaseToVersionTwo()
        {
            // Reset at the start of each run so ids from an earlier run are not carried over.
            OnlineCategoryBooksIds = string.Empty;
            // CheckAndCreateDB fills _oldFilePath. The template is copied there only when the
            // helper returns true and no file exists yet.
            if (ApplicationFolders.CheckAndCreateDB(out _oldFilePath) && !File.Exists(_oldFilePath))
            {
                FileCopy();
            }

            // The connection is created but not opened. The data adapter in GetDataTable opens and
            // closes it around each fill. Enlist=false keeps it out of any ambient transaction.
            _sqliteOldConnection = new SQLiteConnection("Data Source=" + _oldFilePath + ";Enlist=false");
            bool isExist;

            StringCollection fieldsNames = new StringCollection { "name" };
            // With empty filter arguments, FindFields returns the name of every sqlite_master
            // entry, including tables, indexes and views.
            using (DataTable dataTable = FindFields(fieldsNames, "sqlite_master", string.Empty, string.Empty))
            {
                // The comparison ignores case, so a table named "categories_contacts" also
                // triggers migration.
                isExist = dataTable.Select().Any(row => row[0].ToString()
                    .Equals("Categories_Contacts", StringComparison.CurrentCultureIgnoreCase));
            }

            if (isExist)
            {
                RLogger.Log(LogLevel.Info, "Converting local database to new version----------------------------");
                // Replaces every ".db3" in the path; for example, "DB\ObvoRia.db3" becomes
                // "DB\ObvoRia_old.db3".
                string oldFilePathBackUp = _oldFilePath.Replace(".db3", "_old.db3");
                // Overwrites any earlier backup, so the backup always holds the file exactly as
                // found on this run.
                File.Copy(_oldFilePath, oldFilePathBackUp, true);

                // Overwrites the working file with the template; from here on the old data exists
                // only in the backup.
                FileCopy();
                // FileCopy left _newFilePath pointing at the template, so this sets it back to the
                // working file.
                _newFilePath = _oldFilePath;
                // All raw reads below come from the backup, not from the file the entity context
                // writes to.
                _sqliteOldConnection = new SQLiteConnection("Data Source=" + oldFilePathBackUp + ";Enlist=false");

                using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
                {
                    // The order matters: type maps are filled before categories, the category and
                    // contact links before contacts, and the contact map before histories, because
                    // each later method reads maps the earlier ones fill.
                    ConvertCategoriesTypes(dataStore);
                    ConvertBuddyTypes(dataStore);
                    ConvertCategories(dataStore);
                    ConvertCategoriesContacts();
                    ConvertContactsWithBuddies(dataStore);
                    ConvertHistories(dataStore); 
                }
            }
        }

        /// <summary>
        /// Chooses the template file and copies it over _oldFilePath, replacing any existing file.
        /// If the Program Files copy is missing and the current directory name does not contain
        /// "Debug", DB\ObvoRia.db3 under the current directory is used instead. Otherwise the
        /// Program Files path is passed to File.Copy as it is.
        /// </summary>
        private void FileCopy()
        {
            _newFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), RDbFilePath);

            if (!File.Exists(_newFilePath) && !Environment.CurrentDirectory.Contains("Debug"))
            {
                _newFilePath = Path.Combine(Environment.CurrentDirectory, "DB", "ObvoRia.db3");
            }

            File.Copy(_newFilePath, _oldFilePath, true);
        }

        /// <summary>
        /// Maps each old buddy type id to the new type with the same title. Old titles with no
        /// match in the new database stay unmapped, which matters to ConvertBuddies.
        /// </summary>
        private void ConvertBuddyTypes(ObvoRiaEntities dataStore)
        {
            StringCollection fieldsNames = new StringCollection { "Id", "Buddy_Type_Title" };
            using (DataTable dataTable = FindFields(fieldsNames, "Buddy_Types", string.Empty, string.Empty))
            {
                // Rows are sorted by title. For duplicate old ids, the first row in that order is
                // the one kept.
                foreach (DataRow row in dataTable.Select(null, "Buddy_Type_Title"))
                {
                    string buddyTypeName = row[1].ToString();
                    Buddy_Types buddyType = GetNewBuddyType(dataStore, buddyTypeName);
                    if (buddyType != null && !_idsBuddyTypes.ContainsKey(Convert.ToInt64(row[0])))
                    {
                        _idsBuddyTypes.Add(Convert.ToInt64(row[0]), buddyType);
                    }
                }
            }
        }

        /// <summary>
        /// Maps each old category type id to the new type with the same Type_Title. An old type
        /// with no matching title gets no entry, and categories that use it end up with a null
        /// type.
        /// </summary>
        private void ConvertCategoriesTypes(ObvoRiaEntities dataStore)
        {
            StringCollection fieldsNames = new StringCollection { "id", "Type_Title" };
            using (DataTable dataTable = FindFields(fieldsNames, "Categories_Type", string.Empty, string.Empty))
            {
                foreach (DataRow row in dataTable.Select(null, "Type_Title"))
                {
                    string categoryTypeName = row[1].ToString();
                    Categories_Type buddyType = GetCategoriesTypeByName(dataStore, categoryTypeName);
                    if (buddyType != null && !_idsCategoryTypes.ContainsKey(Convert.ToInt64(row[0])))
                    {
                        _idsCategoryTypes.Add(Convert.ToInt64(row[0]), buddyType);
                    }
                }
            }
        }

        /// <summary>
        /// For each old category row, reuses a saved Category with the same title, or one added
        /// earlier in this run. Only when neither exists does it create one with the title, the
        /// address book id and the mapped type. All new categories are saved together at the end.
        /// </summary>
        private void ConvertCategories(ObvoRiaEntities dataStore)
        {
            StringCollection fieldsNames = new StringCollection { "Id", "Category_Title", "onlineAddressBookId", "TypeId" };
            using (DataTable dataTable = FindFields(fieldsNames, RCategoriesTable, string.Empty, string.Empty))
            {
                foreach (DataRow row in dataTable.Select())
                {
                    // This query only sees saved rows, which is why categories added earlier in
                    // this run are looked up in _newCategories.
                    Category category = GetCategoryByName(dataStore, row[1].ToString());
                    if (category == null)
                    {
                        if (_newCategories.ContainsKey(row[1].ToString()))
                        {
                            category = _newCategories[row[1].ToString()];
                        }
                        else
                        {
                            category = new Category { Category_Title = row[1].ToString(), onlineAddressBookId = row[2].ToString() };
                            // TypeId must hold a number here; Convert.ToInt64 throws on a NULL
                            // column value.
                            long typeId = Convert.ToInt64(row[3]);
                            Categories_Type categoryType = GetNewCategoryType(typeId);
                            // Only categories whose mapped new type has id 2 add their address
                            // book id to the list.
                            if (categoryType != null && categoryType.id == 2)
                            {
                                OnlineCategoryBooksIds = string.Format("{0},{1}", OnlineCategoryBooksIds, category.onlineAddressBookId);
                            }
                            category.Categories_Type = categoryType;
                            category.Add(dataStore);
                        }
                    }
                    // Old ids are mapped whether the category was found or created. If two rows
                    // share an old id, the first row wins.
                    if (!_idsCategories.ContainsKey(Convert.ToInt64(row[0])))
                    {
                        _idsCategories.Add(Convert.ToInt64(row[0]), category);
                        if (!_newCategories.ContainsKey(category.Category_Title))
                        {
                            _newCategories.Add(category.Category_Title, category);
                        }
                    }
                }
                dataStore.SaveChanges();
            }
        }

        /// <summary>
        /// Migrates only contacts that have a category link, keeping each contact's old Id. The
        /// email, office, mobile, home and fax columns each become a Buddy of a fixed type when not
        /// empty. Rows from the old Buddies table are then added through ConvertBuddies. Everything
        /// is saved once at the end.
        /// </summary>
        private void ConvertContactsWithBuddies(ObvoRiaEntities dataStore)
        {
            // The row indexes used below follow this list's order, so inserting a name shifts
            // every later index; for example, row[20] is Default_Phone and row[21] is Default_IM.
            StringCollection fieldsNames = new StringCollection { "Id", "First_Name", "Last_Name", "Display_Name", "Email", "Birthday", "Office_Phone", "Mobile_Phone", "Home_Phone",
                "Fax", "Company", "Department", "Office", "Title", "Profession", "Home_Address",
                "Business_Address", "Other_Address", "Country", "Save_History", "Default_Phone", "Default_IM", "isonline", "gwContactUpdated", "idgroupwise" };
            using (DataTable dataTable = FindFields(fieldsNames, "Contacts", string.Empty, string.Empty))
            {
                // Looked up by enum value as Id. A null result means the new database lacks that
                // type, and the matching column is then skipped for every contact.
                Buddy_Types emailType = GetBuddyType(dataStore, BuddyType.Email);
                Buddy_Types workPhoneType = GetBuddyType(dataStore, BuddyType.OfficePhone);
                Buddy_Types mobilePhoneType = GetBuddyType(dataStore, BuddyType.MobilePhone);
                Buddy_Types homePhoneType = GetBuddyType(dataStore, BuddyType.HomePhone);
                Buddy_Types faxType = GetBuddyType(dataStore, BuddyType.Fax);

                foreach (DataRow row in dataTable.Select())
                {
                    // Contacts with no row in Categories_Contacts are not migrated, and later
                    // histories for them get no contact.
                    if (_categoriesContacts.ContainsKey(Convert.ToInt64(row[0])))
                    {
                        Contact contact = new Contact
                        {
                            Id = Convert.ToInt64(row[0]),
                            First_Name = row[1].ToString(),
                            Last_Name = row[2].ToString(),
                            Display_Name = row[3].ToString(),
                            Birthday = ConvertToDateTime(row[5]),
                            Company = row[10].ToString(),
                            Department = row[11].ToString(),
                            Office = row[12].ToString(),
                            Title = row[13].ToString(),
                            Profession = row[14].ToString(),
                            Home_Address = row[15].ToString(),
                            Business_Address = row[16].ToString(),
                            Other_Address = row[17].ToString(),
                            Country = row[18].ToString(),
                            Save_History = ConvertToNullableBool(row[19]),
                            isonline = ConvertToNullableBool(row[22]),
                            gwContactUpdated = ConvertToNullableBool(row[23]),
                            idgroupwise = row[24].ToString()
                        };
                        // A NULL column turns into an empty string through ToString, so both NULL
                        // and empty values create no buddy.
                        if (!string.IsNullOrEmpty(row[4].ToString()) && emailType != null)
                        {
                            Buddy emailBuddy = new Buddy
                            {
                                buddy1 = row[4].ToString(),
                                Buddy_Types = emailType,
                                Contact = contact
                            };
                            emailBuddy.Add(dataStore);
                        }
                        if (!string.IsNullOrEmpty(row[6].ToString()) && workPhoneType != null)
                        {
                            Buddy workPhoneBuddy = new Buddy
                            {
                                buddy1 = row[6].ToString(),
                                Buddy_Types = workPhoneType,
                                Contact = contact
                            };
                            workPhoneBuddy.Add(dataStore);
                        }
                        if (!string.IsNullOrEmpty(row[7].ToString()) && mobilePhoneType != null)
                        {
                            Buddy mobilePhoneBuddy = new Buddy
                            {
                                buddy1 = row[7].ToString(),
                                Buddy_Types = mobilePhoneType,
                                Contact = contact
                            };
                            mobilePhoneBuddy.Add(dataStore);
                        }
                        if (!string.IsNullOrEmpty(row[8].ToString()) && homePhoneType != null)
                        {
                            Buddy homePhoneBuddy = new Buddy
                            {
                                buddy1 = row[8].ToString(),
                                Buddy_Types = homePhoneType,
                                Contact = contact
                            };
                            homePhoneBuddy.Add(dataStore);
                        }
                        if (!string.IsNullOrEmpty(row[9].ToString()) && faxType != null)
                        {
                            Buddy faxBuddy = new Buddy
                            {
                                buddy1 = row[9].ToString(),
                                Buddy_Types = faxType,
                                Contact = contact
                            };
                            faxBuddy.Add(dataStore);
                        }
                        // GetNewCategory returns null when the contact's old category was not
                        // mapped, leaving the contact without a category.
                        contact.Category = GetNewCategory(_categoriesContacts[contact.Id]);
                        // The old default phone and IM texts are passed in so that matching
                        // buddies can be flagged as defaults.
                        ConvertBuddies(dataStore, contact, contact.Id, row[20].ToString(), row[21].ToString());
                        // Only the first contact with a given old id is recorded for history
                        // lookups.
                        if (!_idsContacts.ContainsKey(Convert.ToInt64(row[0])))
                        {
                            _idsContacts.Add(Convert.ToInt64(row[0]), contact);
                        }
                        contact.Add(dataStore);
                    }
                }
                dataStore.SaveChanges();
            }
        }

        private void ConvertBuddies(ObvoRiaEntities dataStore, Contact contact, long contactId, string defaultPhone, string defaultIm)
        {
            StringCollection fieldsNames = new StringCollection { "Buddy", "Buddy_Type_Id", "Is_Default_Phone", "Is_Default_IM" };
            // Reads the old buddies of one contact. The id is formatted with the invariant
            // culture, so it appears as plain digits in the WHERE parameter.
            using (DataTable dataTable = FindFields(fieldsNames, "Buddies", "Contact_Id", contactId.ToString(CultureInfo.InvariantCulture)))
            {
                // Tracks whether any buddy exactly matched the stored default IM text; if none
                // did, SetDefaultIm picks one.
                bool hasDefaultIm = false;
                List<Buddy> buddies = new List<Buddy>();
                foreach (DataRow row in dataTable.Select())
                {
                    Buddy buddy = new Buddy
                    {
                        buddy1 = row[0].ToString(),
                        Buddy_Types = _idsBuddyTypes[Convert.ToInt64(row[1])]
                    };
                    // Exact, case-sensitive comparison; more than one buddy can be flagged if
                    // several have the same text.
                    if (buddy.buddy1.Equals(defaultIm))
                    {
                        buddy.Is_Default_IM = true;
                        hasDefaultIm = true;
                    }
                    if (buddy.buddy1.Equals(defaultPhone))
                    {
                        buddy.Is_Default_Phone = true;
                    }
                    buddy.Contact = contact;
                    buddies.Add(buddy);
                    buddy.Add(dataStore);
                }

                // Example: Default_IM is empty and the buddies are a phone and then a Skype id.
                // Neither matches, so the Skype buddy, the first IM-type one, becomes the default.
                if (!hasDefaultIm)
                {
                    SetDefaultIm(buddies);
                }
            }
        }

        /// <summary>
        /// Marks only the first buddy whose type IsBuddyIm accepts, in list order; if none
        /// qualifies, nothing is marked.
        /// </summary>
        private void SetDefaultIm(IEnumerable<Buddy> buddies)
        {
            foreach (Buddy buddy in buddies.Where(IsBuddyIm))
            {
                buddy.Is_Default_IM = true;
                break;
            }
        }

        /// <summary>
        /// Copies every old History row, keeping its Id. Account_Type is treated as a buddy type
        /// title and resolved through the title cache, which gives null when no title matches. The
        /// contact comes from the migrated-contact map and is null for contacts that were skipped.
        /// All rows are saved together at the end.
        /// </summary>
        private void ConvertHistories(ObvoRiaEntities dataStore)
        {
            StringCollection fieldsNames = new StringCollection { "Id", "Account", "Account_Type", "Event_Type", "Event_Status", "Remote_Party_Id",
                "Contact_Id", "Event_Time", "Duration", "Text", "Sync" };
            using (DataTable dataTable = FindFields(fieldsNames, "History", string.Empty, string.Empty))
            {
                foreach (DataRow row in dataTable.Select())
                {
                    History history = new History
                    {
                        Id = Convert.ToInt64(row[0]),
                        Account = row[1].ToString(),
                        Buddy_Types = GetNewBuddyType(dataStore, row[2].ToString()),
                        Event_Type = row[3].ToString(),
                        Event_Status = row[4].ToString(),
                        Remote_Party_Id = row[5].ToString()
                    };
                    // A NULL Contact_Id leaves Contact unset; an id that was not migrated gives
                    // null from GetNewContact.
                    if (row[6] != DBNull.Value)
                    {
                        long contactId = Convert.ToInt64(row[6]);
                        history.Contact = GetNewContact(contactId);
                    }
                    history.Event_Time = ConvertToDateTime(row[7]);
                    // Duration is set only when the column is not NULL, so it stays at its default
                    // otherwise.
                    if (row[8] != DBNull.Value)
                    {
                        history.Duration = Convert.ToInt64(row[8]);
                    }
                    history.Text = row[9].ToString();
                    history.Sync = ConvertToNullableBool(row[10]);
                    history.Add(dataStore);
                }
                dataStore.SaveChanges();
            }
        }

        /// <summary>
        /// Returns null instead of failing: a DBNull value, or text the current culture cannot
        /// parse, makes Convert.ToDateTime throw, and the empty catch turns that into null.
        /// </summary>
        private DateTime? ConvertToDateTime(object data)
        {
            DateTime? date = null;
            try
            {
                date = Convert.ToDateTime(data);
            }
            catch { }
            return date;
        }

        /// <summary>
        /// A number converts as non-zero meaning true; text must read "True" or "False" in any
        /// case. Other text such as "1", and DBNull, throw inside the try and give null.
        /// </summary>
        private bool? ConvertToNullableBool(object data)
        {
            bool? result = null;
            try
            {
                result = Convert.ToBoolean(data);
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Builds the contact-to-category map. A contact linked to several categories keeps only
        /// its first row; for example, rows (5,1) and (5,3) give 5 → 1.
        /// </summary>
        private void ConvertCategoriesContacts()
        {
            StringCollection fieldsNames = new StringCollection { "Contact_Id", "Category_Id" };
            using (DataTable dataTable = FindFields(fieldsNames, "Categories_Contacts", string.Empty, string.Empty))
            {
                foreach (DataRow row in dataTable.Select())
                {
                    if (!_categoriesContacts.ContainsKey(Convert.ToInt64(row[0])))
                    {
                        _categoriesContacts.Add(Convert.ToInt64(row[0]), Convert.ToInt64(row[1]));
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a buddy type by title, hitting the database once per title. A title with no
        /// match is cached as null, and callers get null for it every time.
        /// </summary>
        private Buddy_Types GetNewBuddyType(ObvoRiaEntities dataStore, string byName)
        {
            Buddy_Types buddyType;

            if (_newBuddyTypes.Keys.Contains(byName))
            {
                buddyType = _newBuddyTypes[byName];
            }
            else
            {
                buddyType = GetBuddyTypesByName(dataStore, byName);
                _newBuddyTypes.Add(byName, buddyType);
            }

            return buddyType;
        }

        /// <summary>
        /// Returns null for an unknown old id instead of throwing, so callers can leave the
        /// reference unset.
        /// </summary>
        private Categories_Type GetNewCategoryType(long oldId)
        {
            if (!_idsCategoryTypes.ContainsKey(oldId))
            {
                return null;
            }
            return _idsCategoryTypes[oldId];
        }

        /// <summary>
        /// Same null-on-miss lookup, used to give each migrated contact its category.
        /// </summary>
        private Category GetNewCategory(long oldId)
        {
            if (!_idsCategories.ContainsKey(oldId))
            {
                return null;
            }
            return _idsCategories[oldId];
        }

        /// <summary>
        /// Same null-on-miss lookup, used by ConvertHistories for each history row's contact.
        /// </summary>
        private Contact GetNewContact(long oldId)
        {
            if (!_idsContacts.ContainsKey(oldId))
            {
                return null;
            }
            return _idsContacts[oldId];
        }

        /// <summary>
        /// Builds a SELECT over bracket-quoted columns of one table in the database behind
        /// _sqliteOldConnection, with an optional equality filter, and returns the rows as a
        /// DataTable. fieldNames must hold at least one name, because the trailing-comma removal
        /// needs a character to remove.
        /// </summary>
        private DataTable FindFields(StringCollection fieldNames, string fromTable, string accordingParameter, string withParameter)
        {
            string fields = string.Empty;
            foreach (string field in fieldNames)
            {
                // Example: {"Id", "Buddy"} builds "[Id],[Buddy]," and the next step trims the
                // final comma.
                fields += "[" + field + "],";
            }
            fields = fields.Remove(fields.Length - 1, 1);

            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                if (string.IsNullOrEmpty(accordingParameter))
                {
                    commandResult.CommandText = string.Format("SELECT {0} FROM [{1}];", fields, fromTable);
                }
                else
                {
                    // The parameter is named after the column; for example, Contact_Id gives
                    // "WHERE lower([Contact_Id])=@Contact_Id".
                    commandResult.CommandText = string.Format("SELECT {0} FROM [{1}] WHERE lower([{2}])=@{2};", fields, fromTable, accordingParameter);
                    commandResult.Parameters.AddWithValue("@" + accordingParameter, withParameter);
                }
                // The result table is named after the source table; a query error comes back as an
                // empty table.
                return GetDataTable(commandResult, fromTable);
            }
        }

        /// <summary>
        /// Fills a fresh table in a new DataSet through a SQLite adapter. Constraints are off and
        /// load mode is on while filling. A SQLiteException is logged and an empty DataTable
        /// returned, so callers see zero rows instead of an exception.
        /// </summary>
        private DataTable GetDataTable(SQLiteCommand commandResult, string withTableName)
        {
            try
            {
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(commandResult))
                {
                    using (DataSet dataSet = new DataSet())
                    {
                        // With constraints off, rows that would break keys or uniqueness still
                        // load; only reading is needed here.
                        dataSet.EnforceConstraints = false;
                        dataSet.Tables.Add(withTableName);
                        dataSet.Tables[0].BeginLoadData();
                        adapter.Fill(dataSet.Tables[0]);
                        dataSet.Tables[0].EndLoadData();
                        return dataSet.Tables[0];
                    }
                }
            }
            catch (SQLiteException ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            return new DataTable();
        }

        /// <summary>
        /// Returns the first category type whose title matches exactly, or null.
        /// </summary>
        private Categories_Type GetCategoriesTypeByName(ObvoRiaEntities dataStore, string categoryTypeName)
        {
            Categories_Type buddyType = dataStore.Categories_Type.FirstOrDefault(p => p.Type_Title.Equals(categoryTypeName));
            return buddyType;
        }

        /// <summary>
        /// Finds a buddy type whose Id equals the enum's integer value. With useSql true, the same
        /// lookup runs as a parameterized Entity SQL query; callers in this class use the LINQ
        /// path.
        /// </summary>
        private Buddy_Types GetBuddyType(ObvoRiaEntities dataStore, BuddyType buddyTypeKinds, bool useSql = false)
        {
            long buddyTypeId = (int)buddyTypeKinds;
            if (useSql)
            {
                ObjectQuery<Buddy_Types> buddyTypes = dataStore.CreateQuery<Buddy_Types>(
                                                                "SELECT VALUE buddy_type  " +
                                                                "FROM ObvoRiaEntities.Buddy_Types AS buddy_type " +
                                                                "WHERE buddy_type.Id = @id", new ObjectParameter("id", buddyTypeId));
                return buddyTypes.FirstOrDefault();
            }
            return dataStore.Buddy_Types.FirstOrDefault(p => p.Id == buddyTypeId);
        }

        /// <summary>
        /// Only MSN, GoogleTalk, Yahoo, SKYPE and Twitter count as IM types when a default IM is
        /// chosen.
        /// </summary>
        private static bool IsBuddyIm(Buddy buddy)
        {
            return buddy.Buddy_Types.Id == (int)BuddyType.MSN ||
                   buddy.Buddy_Types.Id == (int)BuddyType.GoogleTalk ||
                   buddy.Buddy_Types.Id == (int)BuddyType.Yahoo ||
                   buddy.Buddy_Types.Id == (int)BuddyType.SKYPE ||
                   buddy.Buddy_Types.Id == (int)BuddyType.Twitter;
        }

        /// <summary>
        /// Returns the first buddy type with an exactly matching title, or null.
        /// </summary>
        private static Buddy_Types GetBuddyTypesByName(ObvoRiaEntities dataStore, string buddyTypeName)
        {
            Buddy_Types buddyType = dataStore.Buddy_Types.FirstOrDefault(p => p.Buddy_Type_Title.Equals(buddyTypeName));
            return buddyType;
        }

        /// <summary>
        /// Eagerly loads each category's type with it, and returns null when no saved category has
        /// that title.
        /// </summary>
        private Category GetCategoryByName(ObvoRiaEntities dataStore, string categoryName)
        {
            Category category = dataStore.Categories.Include("Categories_Type").FirstOrDefault(p => p.Category_Title.Equals(categoryName));
            return category;
        }

        /// <summary>
        /// Runs only while the CustomAvatars table is absent: it creates the table, then goes
        /// through contacts that have an avatar.
        /// </summary>
        public void ConvertDataBaseToVersionThree()
        {
            SetupDatabaseConnection();

            bool customAvatarTableExists = CheckDatabaseForTableCustomAvatarsExist();
            if (!customAvatarTableExists)
            {
                MakeDatabaseChanges();
                //move avatars from contacts table to CustomAvatar db
                CopyAvatars();
            }

            CloseDatabaseConnection();
        }

        private bool CheckDatabaseForTableCustomAvatarsExist()
        {
            return CheckDatabaseForTableExist("CustomAvatars");
        }

        /// <summary>
        /// Loads, through the entity context, every contact whose Avatar is not null, builds a
        /// CustomAvatar holding that contact and its avatar, then calls SaveChanges once.
        /// </summary>
        private void CopyAvatars()
        {
            using (ObvoRiaEntities dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                IQueryable<Contact> contacts = dataStore.Contacts.Where(contact => contact.Avatar != null);

                foreach (Contact contact in contacts)
                {
                    CustomAvatar avatar = new CustomAvatar();
                    avatar.Contact = contact;
                    avatar.Avatar = contact.Avatar;
                }

                dataStore.SaveChanges();
            }
        }

        /// <summary>
        /// ContactId and Avatar are both NOT NULL, and ContactId refers to Contacts(Id).
        /// </summary>
        private void MakeDatabaseChanges()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE TABLE CustomAvatars (\r\n" +
                    "                    Id        INTEGER  PRIMARY KEY AUTOINCREMENT,\r\n" +
                    "                    ContactId INTEGER  NOT NULL\r\n" +
                    "                                    REFERENCES Contacts ( Id ),\r\n" +
                    "                    Avatar    BLOB NOT NULL\r\n" +
                    "                );";

                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Closes the connection only when it is open; the object stays in the field, so the next
        /// SetupDatabaseConnection can check its state.
        /// </summary>
        protected void CloseDatabaseConnection()
        {
            if (_sqliteOldConnection.State == ConnectionState.Open)
            {
                _sqliteOldConnection.Close();
            }
        }

        /// <summary>
        /// Closes any open connection, then opens a new one to _oldFilePath. After migration this
        /// moves reads from the backup back to the working file. A SQLiteException is logged and
        /// replaced by a plain Exception with a fixed message that does not carry the original.
        /// </summary>
        protected void SetupDatabaseConnection()
        {
            if (_sqliteOldConnection.State == ConnectionState.Open)
            {
                _sqliteOldConnection.Close();
            }

            try
            {
                _sqliteOldConnection = new SQLiteConnection("Data Source=" + _oldFilePath + ";Enlist=false");
                _sqliteOldConnection.Open();
            }
            catch (SQLiteException ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                throw new Exception("Error with database connection");
            }
        }

        /// <summary>
        /// Creates each of the five group-chat history tables that is missing. GChatHistory comes
        /// first and participants come before messages, matching the references between them.
        /// </summary>
        public void AddTablesForGroupChatHistory()
        {
            SetupDatabaseConnection();
            bool exists = CheckDatabaseForGChatHistoryTable();
            if (!exists)
            {
                CreateGChatHistoryTable();
            }

            exists = CheckDatabaseForGChatPatricipantsTable();
            if (!exists)
            {
                CreateGChatParticipantsTable();
            }

            exists = CheckDatabaseForGChatMessagesTable();
            if (!exists)
            {
                CreateGChatMessagesTable();
            }

            exists = CheckDatabaseForGChatHistorySynchQueueTable();
            if (!exists)
            {
                CreateGChatHistorySynchQueueTable();
            }

            exists = CheckDatabaseForGChatLastActivityTable();
            if (!exists)
            {
                CreateGChatLastActivityTable();
            }

            CloseDatabaseConnection();
        }

        private void AddFieldsToLoadGChatHistory()
        {
            SetupDatabaseConnection();

            if (!CheckColumnIsExist("GChatHistoryID", RDbTableConversationName))
            {
                AddColumnInTable(RDbTableConversationName, "GChatHistoryID", "INTEGER REFERENCES GChatHistory (Id)");
            }

            if (!CheckColumnIsExist("Guid", "GChatHistory"))
            {
                AddColumnInTable("GChatHistory", "Guid", "VARCHAR(50)");
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// Adds Guid to GChatMessage, and IsSynchronized and Note to GChatHistory, skipping any
        /// that exist. IsSynchronized uses the default-value overload, so existing rows read 0.
        /// </summary>
        private void AddFieldsToGChatTables()
        {
            SetupDatabaseConnection();

            if (!CheckColumnIsExist("Guid", "GChatMessage"))
            {
                AddColumnInTable("GChatMessage", "Guid", "VARCHAR(50)");
            }

            if (!CheckColumnIsExist("IsSynchronized", "GChatHistory"))
            {
                AddColumnInTable("GChatHistory", "IsSynchronized", "BOOLEAN", "0");
            }

            if (!CheckColumnIsExist("Note", "GChatHistory"))
            {
                AddColumnInTable("GChatHistory", "Note", "NVARCHAR");
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// Participants are deleted with their chat. Deleting a referenced buddy sets IdBuddy to
        /// NULL. These actions apply only when SQLite foreign key enforcement is switched on.
        /// </summary>
        private void CreateGChatParticipantsTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE TABLE GChatParticipant (\r\n" +
                                        "Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE, " +
                                        "IdGChat INTEGER NOT NULL REFERENCES GChatHistory (Id) ON DELETE CASCADE ON UPDATE CASCADE, " +
                                        "Name Nvarchar(100), " +
                                        "IdBuddyType INTEGER REFERENCES Buddy_Types (Id) ON UPDATE CASCADE, " +
                                        "IdBuddy INTEGER REFERENCES Buddies (Id) ON DELETE SET NULL ON UPDATE CASCADE, " +  
                                        "MyMark BOOLEAN DEFAULT 0)";
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each message refers to its chat and its sender; deleting either deletes the message
        /// under enforced foreign keys.
        /// </summary>
        private void CreateGChatMessagesTable()
        {
            string commandText = "CREATE TABLE GChatMessage (" +
                                        "Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE, " +
                                        "IdGroupChat INTEGER NOT NULL REFERENCES GChatHistory (Id) ON DELETE CASCADE ON UPDATE CASCADE, " +
                                        "IdParticipant INTEGER NOT NULL REFERENCES GChatParticipant (Id) ON DELETE CASCADE, " +
                                        "Message TEXT NOT NULL, " +
                                        "MessageTime datetime NOT NULL, " +
                                        "IsSynchronized BOOLEAN DEFAULT 0)";
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection) { CommandText = commandText })
            {
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Start is required, while End may be NULL.
        /// </summary>
        private void CreateGChatHistoryTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE TABLE GChatHistory (" +
                                        "Id  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE, " +
                                        "GChatName Nvarchar(100) NOT NULL, " +
                                        "Start datetime NOT NULL, " +
                                        "End datetime)";
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Queue rows pair a chat with a SynchronizerType, in the same layout as HistorySynchQueue
        /// for History.
        /// </summary>
        private void CreateGChatHistorySynchQueueTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE TABLE GChatHistorySynchQueue (" +
                    "Id  INTEGER PRIMARY KEY AUTOINCREMENT  NOT NULL," +
                    "GChatHistoryId  INTEGER REFERENCES GChatHistory ( Id )," +
                    "SynchronizerTypeId INTEGER REFERENCES SynchronizerType( Id ));";

                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Holds one or more activity times per chat, removed with the chat when cascades are
        /// enforced.
        /// </summary>
        private void CreateGChatLastActivityTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE TABLE GChatLastActivity (" +
                                        "Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE, " +
                                        "GChatId INTEGER NOT NULL REFERENCES GChatHistory (Id) ON DELETE CASCADE ON UPDATE CASCADE, " +
                                        "Date DATETIME NOT NULL)";
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each of these wrappers checks one fixed table name through CheckDatabaseForTableExist.
        /// </summary>
        private bool CheckDatabaseForGChatPatricipantsTable()
        {
            return CheckDatabaseForTableExist("GChatParticipant");
        }

        private bool CheckDatabaseForGChatMessagesTable()
        {
            return CheckDatabaseForTableExist("GChatMessage");
        }

        private bool CheckDatabaseForGChatHistoryTable()
        {
            return CheckDatabaseForTableExist("GChatHistory");
        }

        private bool CheckDatabaseForGChatHistorySynchQueueTable()
        {
            return CheckDatabaseForTableExist("GChatHistorySynchQueue");
        }

        private bool CheckDatabaseForGChatLastActivityTable()
        {
            return CheckDatabaseForTableExist("GChatLastActivity");
        }

        /// <summary>
        /// Creates PostInfo before ScheduledPost, which refers to it; each is created only if
        /// missing.
        /// </summary>
        public void AddTablesForSchedulingPost()
        {
            SetupDatabaseConnection();

            bool exists = CheckDatabaseForPostInfoTable();
            if (!exists)
            {
                CreatePostInfoTable();
            }

            exists = CheckDatabaseForScheduledPostTable();
            if (!exists)
            {
                CreateScheduledPostTable();
            }

            CloseDatabaseConnection();
        }

        private bool CheckDatabaseForPostInfoTable()
        {
            return CheckDatabaseForTableExist("PostInfo");
        }

        private bool CheckDatabaseForScheduledPostTable()
        {
            return CheckDatabaseForTableExist("ScheduledPost");
        }

        /// <summary>
        /// Every column except Id is NOT NULL, so each post needs a message, an image path, a time
        /// and a privacy value.
        /// </summary>
        private void CreatePostInfoTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE TABLE PostInfo (" +
                                        "Id  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE, " +
                                        "Message text NOT NULL, " +
                                        "ImageFilePath text NOT NULL, " +
                                        "TimeToPost datetime NOT NULL, " +
                                        "Privacy CHAR(20) NOT NULL)";
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Status starts at 0 and Reason defaults to the same text as _emptyString. Deleting a
        /// PostInfo row removes its scheduled entries when cascades are enforced.
        /// </summary>
        private void CreateScheduledPostTable()
        {
            string commandText = "CREATE TABLE ScheduledPost (" +
                                        "Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE, " +
                                        "IdPost  INTEGER NOT NULL REFERENCES PostInfo (Id) ON DELETE CASCADE ON UPDATE CASCADE, " +
                                        "AccountType varchar(20), " +
                                        "GuidProfile varchar(40) NOT NULL, " +
                                        "GroupName Nvarchar(50), " +
                                        "Status int NOT NULL DEFAULT 0, " +
                                       "Reason text DEFAULT  'There is no errors' )";
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection) { CommandText = commandText })
            {
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds a parameter named EMPTYSTRING that carries the _emptyString text.
        /// </summary>
        private SQLiteParameter CreateEmptyStringParameter()
        {
            SQLiteParameter param = new SQLiteParameter("EMPTYSTRING", _emptyString);
            return param;
        }

        /// <summary>
        /// SQLite errors are logged and rethrown as a plain Exception; the finally block closes the
        /// connection even then.
        /// </summary>
        public void AddTableForSetPriorityContactAction()
        {
            SetupDatabaseConnection();

            try
            {
                bool priorityTypesTableExist = CheckDatabaseForTableExist(RDbTablePriorityTypes);
                if (!priorityTypesTableExist)
                {
                    CreatePriorityContactAction();
                }
            }
            catch (SQLiteException ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                throw new Exception("Error with database access");
            }
            finally
            {
                CloseDatabaseConnection();
            }
        }

        /// <summary>
        /// ACTION is bracketed because it is an SQLite keyword and would not parse as a bare column
        /// name.
        /// </summary>
        private void CreatePriorityContactAction()
        {
            string query = "CREATE TABLE PriorityTypes (" +
                                "Priority      INTEGER," +
                                "IdAddressBook INTEGER," +
                                "[ACTION]      INTEGER," +
                                "Id            INTEGER PRIMARY KEY AUTOINCREMENT " +
                                "NOT NULL)";
            ExecuteQuery(query);
        }

        /// <summary>
        /// Checks and creates the chat name table before the participant table, which refers to it.
        /// The try, catch and finally work as in AddTableForSetPriorityContactAction.
        /// </summary>
        public void AddTableForGroupChat()
        {
            SetupDatabaseConnection();

            try
            {

                bool conversationNameExist = CheckDatabaseForTableExist(RDbTableConversationName);
                if (!conversationNameExist)
                {
                    CreateConversationName();
                }

                bool participantsExist = CheckDatabaseForTableExist(RDbTableConversationParticipant);
                if (!participantsExist)
                {
                    CreateParticipant();
                }
            }
            catch (SQLiteException ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                throw new Exception("Error with database access");
            }
            finally
            {
                CloseDatabaseConnection();
            }
        }

        private void CreateConversationName()
        {
            // Backticks quote identifiers in SQLite the same way brackets do elsewhere in this
            // class.
            string query = "CREATE TABLE `Group_Chat_Name` (" +
	                        "`Id`	INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
	                        "`Name`	NVARCHAR (100) NOT NULL" +
                        ")";
            ExecuteQuery(query);
        }

        private void CreateParticipant()
        {
            // Participants must name a chat and a buddy type, and they go with their chat when it
            // is deleted or renumbered under enforced cascades.
            string query = "CREATE TABLE `Group_Chat_Participant` (" +
	                        "`Id`	        INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
	                        "`Id_Chat_Name`	INTEGER NOT NULL," +
	                        "`Buddy_Type`	INTEGER NOT NULL," +
	                        "`Buddy`		NVARCHAR (255) NOT NULL," +
	                        "`Display_Name`	NVARCHAR (70)," +
	                        "FOREIGN KEY(`Buddy_Type`) REFERENCES `Buddy_Types` ( Id )," +
	                        "FOREIGN KEY(`Id_Chat_Name`) REFERENCES `Group_Chat_Name` ( Id ) ON DELETE CASCADE ON UPDATE CASCADE" +
                        ")";
            ExecuteQuery(query);
        }

        /// <summary>
        /// Runs one statement with no results on the current connection; it lets SQLite errors
        /// through to the caller's catch.
        /// </summary>
        private void ExecuteQuery(string query)
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection) { CommandText = query })
            {
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds the MarkedContacts table only when it does not yet exist.
        /// </summary>
        public void AddMarkedContactsTable()
        {
            SetupDatabaseConnection();

            bool exists = CheckDatabaseForMarkedContactsTable();
            if (!exists)
            {
                CreateMarkedContactsTable();
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// Marks go with their contact. Deleting a category sets CategoryID to NULL, while
        /// CategoryName keeps its text.
        /// </summary>
        private void CreateMarkedContactsTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE TABLE MarkedContacts (" +
                                        "Id  INTEGER PRIMARY KEY AUTOINCREMENT " +
                                        "NOT NULL " +
                                        "UNIQUE," +
                            "ContactId INTEGER  NOT NULL REFERENCES Contacts ( Id ) ON DELETE CASCADE," +
                            "CategoryID INTEGER REFERENCES Categories ( Id ) ON DELETE SET NULL ON UPDATE CASCADE," +
                            "CategoryName VARCHAR( 20 ));";

                commandResult.ExecuteNonQuery();
            }
        }

        private bool CheckDatabaseForMarkedContactsTable()
        {
            return CheckDatabaseForTableExist("MarkedContacts");
        }

        /// <summary>
        /// Finds a table by exact name, bound as a parameter. Only type 'table' counts, so a view
        /// or index with that name returns false. The = comparison in SQLite is case-sensitive.
        /// </summary>
        private bool CheckDatabaseForTableExist(string tableName)
        {
            string commandText = "SELECT name FROM sqlite_master " +
                                 "WHERE type='table' " +
                                 "AND name=@tableName";
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection) { CommandText = commandText })
            {
                commandResult.Parameters.AddWithValue("@tableName", tableName);
                using (SQLiteDataReader reader = commandResult.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }

        /// <summary>
        /// Uses HistorySynchQueue alone as the marker. When it is missing, SynchronizerType is
        /// created too, so both tables are expected to be absent together.
        /// </summary>
        public void UpdateHistorySynchronization()
        {
            SetupDatabaseConnection();
            bool exists = CheckForNewSynchronization();
            if (!exists)
            {
                MakeDatabaseChangesForSynchronization();
            }
            CloseDatabaseConnection();
        }

        /// <summary>
        /// SynchronizerType is created before HistorySynchQueue, which refers to it.
        /// </summary>
        private void MakeDatabaseChangesForSynchronization()
        {
            CreateSynchronizeTypeTable();
            CreateHistoryQueueTable();
        }

        private void CreateSynchronizeTypeTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE TABLE SynchronizerType (" +
                    "Id  INTEGER PRIMARY KEY AUTOINCREMENT " +
                                       "NOT NULL " +
                                       "UNIQUE," +
                    "SyncronizerTypeName VARCHAR( 50 )  NOT NULL);";

                commandResult.ExecuteNonQuery();
            }
        }

        private void CreateHistoryQueueTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE TABLE HistorySynchQueue (" +
                    "Id  INTEGER PRIMARY KEY AUTOINCREMENT  NOT NULL," +
                    "HistoryId  INTEGER REFERENCES History ( Id )," +
                    "SynchronizerTypeId INTEGER REFERENCES SynchronizerType( Id ));";

                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same check as CheckDatabaseForTableExist, with the table name written into the SQL.
        /// </summary>
        private bool CheckForNewSynchronization()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name='HistorySynchQueue'";
                using (SQLiteDataReader reader = commandResult.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }

        public bool CheckColumnIsExist(string columnName, string tableName)
        {
            try
            {
                using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection)
                {
                    CommandText = string.Format("PRAGMA table_info({0})", tableName)
                })
                {
                    using (DataTable dataTable = GetDataTable(commandResult, "TableInfo"))
                    {
                        if (dataTable.Rows.Count == 0)
                        {
                            return false;
                        }

                        // Keeps rows whose column name equals columnName; any match means the
                        // column exists.
                        DataRow[] result = dataTable.Select().Select(name => name).Where(
                            name => name["name"].ToString().Equals(columnName, StringComparison.CurrentCultureIgnoreCase)).ToArray();

                        return result.Length > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                return false;
            }
        }

        /// <summary>
        /// Runs ALTER TABLE ADD with the type text as given, so that text may include a DEFAULT
        /// clause; for example, "BOOL DEFAULT 0". Failures are only logged, so the column stays
        /// missing and the next ConvertDB run tries again.
        /// </summary>
        private void AddColumnInTable(string table, string column, string type)
        {
            try
            {
                using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection)
                {
                    CommandText = string.Format("Alter Table {0} Add {1} {2}", table, column, type)
                })
                {
                    commandResult.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Same as the three-argument form but appends DEFAULT; for example, "Alter Table
        /// GChatHistory Add IsSynchronized BOOLEAN DEFAULT 0". Existing rows then read that
        /// default.
        /// </summary>
        private void AddColumnInTable(string table, string column, string type, string defaultValue)
        {
            try
            {
                using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection)
                {
                    CommandText = string.Format("Alter Table {0} Add {1} {2} DEFAULT {3}", table, column, type, defaultValue)
                })
                {
                    commandResult.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Adds a VARCHAR(50) Guid column to History when missing.
        /// </summary>
        public void AddGuidFieldToHistory()
        {
            SetupDatabaseConnection();

            if (!CheckColumnIsExist("Guid", "History"))
            {
                AddColumnInTable("History", "Guid", "VARCHAR(50)");
            }
            CloseDatabaseConnection();
        }

        /// <summary>
        /// Adds the Twitter row with fixed id 25 only if no title matches 'Twitter'.
        /// </summary>
        public void AddTwitterBuddyType()
        {
            SetupDatabaseConnection();

            bool twitterBuddyTypeExists = CheckDatabaseForTwitterBuddyType();
            if (!twitterBuddyTypeExists)
            {
                InsertTwitterInBuddyTypesTable();
            }

            CloseDatabaseConnection();
        }

        private bool CheckDatabaseForTwitterBuddyType()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "SELECT * FROM Buddy_Types WHERE Buddy_Type_Title like 'Twitter'";
                using (SQLiteDataReader reader = commandResult.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }

        private void InsertTwitterInBuddyTypesTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                // SQLite reads the double-quoted word as a string literal because no column has
                // that name.
                commandResult.CommandText = "INSERT INTO Buddy_Types (Id, Buddy_Type_Title) VALUES (25, \"Twitter\")";
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds the AIM row with fixed id 26 when no title matches 'AIM'.
        /// </summary>
        public void AddAimBuddyType()
        {
            SetupDatabaseConnection();

            bool aimBuddyTypeExists = CheckDatabaseForAimBuddyType();
            if (!aimBuddyTypeExists)
            {
                InsertAimInBuddyTypesTable();
            }

            CloseDatabaseConnection();
        }

        private void InsertAimInBuddyTypesTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "INSERT INTO Buddy_Types (Id, Buddy_Type_Title) VALUES (26, \"AIM\")";
                commandResult.ExecuteNonQuery();
            }
        }

        private bool CheckDatabaseForAimBuddyType()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "SELECT * FROM Buddy_Types WHERE Buddy_Type_Title like 'AIM'";
                using (SQLiteDataReader reader = commandResult.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }

        /// <summary>
        /// LIKE here matches the whole title ignoring ASCII case, so "lync" also counts as present.
        /// </summary>
        private bool CheckDatabaseForLyncBuddyType()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "SELECT * FROM Buddy_Types WHERE Buddy_Type_Title like 'Lync'";
                using (SQLiteDataReader reader = commandResult.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }

        /// <summary>
        /// Lync gets the fixed id 27.
        /// </summary>
        private void InsertLyncInBuddyTypesTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "INSERT INTO Buddy_Types (Id, Buddy_Type_Title) VALUES (27, \"Lync\")";
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Existing contacts get 0 through the DEFAULT clause carried in the type text.
        /// </summary>
        public void AddDefaultAvatarField()
        {
            SetupDatabaseConnection();

            if (!CheckColumnIsExist("IgnoreBuddyAvatar", "Contacts"))
            {
                AddColumnInTable("Contacts", "IgnoreBuddyAvatar", "BOOL DEFAULT 0");
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// History rows that already exist read 0 for the new column.
        /// </summary>
        public void AddIsSecureColumn()
        {
            SetupDatabaseConnection();

            if (!CheckColumnIsExist("IsSecure", "History"))
            {
                AddColumnInTable("History", "IsSecure", "BOOL DEFAULT 0");
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// ContactMarker must exist before CreateNewContactListView, whose view selects it as
        /// ContactStatus.
        /// </summary>
        public void AddMarkerColumnToContactsTable()
        {
            SetupDatabaseConnection();

            if (!CheckColumnIsExist("ContactMarker", "Contacts"))
            {
                AddColumnInTable("Contacts", "ContactMarker", "INT DEFAULT 0");
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// Inserts the Exchange category type with id 3 when missing. SQLite errors are logged and
        /// rethrown as a plain Exception, and the connection is closed either way.
        /// </summary>
        public void AddExchangeCategoryType()
        {
            SetupDatabaseConnection();

            try
            {
                bool exchangeCategoryTypeExists = CheckDatabaseForExchangeCategoryType();

                if (!exchangeCategoryTypeExists)
                {
                    InsertExchangeInCategories_TypeTable();
                }
            }
            catch (SQLiteException ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                throw new Exception("Error with database access");
            }
            finally
            {
                CloseDatabaseConnection();
            }
        }

        /// <summary>
        /// The parameter is added before CommandText is set; binding happens at execution, so the
        /// order does not matter.
        /// </summary>
        private bool CheckDatabaseForExchangeCategoryType()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.Parameters.Add(CreateExchangeCategoryParameter());
                commandResult.CommandText = "SELECT * FROM Categories_Type WHERE Type_Title like @EXCHANGEONLINEAB";
                using (SQLiteDataReader reader = commandResult.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }

        private SQLiteParameter CreateExchangeCategoryParameter()
        {
            SQLiteParameter param = new SQLiteParameter("EXCHANGEONLINEAB", EXCHANGEONLINEAB);
            return param;
        }

        private void InsertExchangeInCategories_TypeTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.Parameters.Add(CreateExchangeCategoryParameter());
                commandResult.CommandText = "INSERT INTO Categories_Type (id, Type_Title) VALUES (3, @EXCHANGEONLINEAB)";
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same pattern as AddExchangeCategoryType, inserting the pin category type with id 4.
        /// </summary>
        public void AddPinCategoryType()
        {
            SetupDatabaseConnection();

            try
            {
                bool pinCategoryTypeExists = CheckDatabaseForPinCategoryType();

                if (!pinCategoryTypeExists)
                {
                    InsertPinCategoryInCategories_TypeTable();
                }
            }
            catch (SQLiteException ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                throw new Exception("Error with database access");
            }
            finally
            {
                CloseDatabaseConnection();
            }
        }

        private bool CheckDatabaseForPinCategoryType()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.Parameters.Add(CreatePinCategoryParameter());
                commandResult.CommandText = "SELECT * FROM Categories_Type WHERE Type_Title like @PINCATEGORY";
                using (SQLiteDataReader reader = commandResult.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }

        private SQLiteParameter CreatePinCategoryParameter()
        {
            SQLiteParameter param = new SQLiteParameter("PINCATEGORY", PINCATEGORY);
            return param;
        }

        private void InsertPinCategoryInCategories_TypeTable()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.Parameters.Add(CreatePinCategoryParameter());
                commandResult.CommandText = "INSERT INTO Categories_Type (id, Type_Title) VALUES (4, @PINCATEGORY)";
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Need to update old table because this table has added new parameter (status)
        /// </summary>
        public void CreateNewContactListView()
        {
            SetupDatabaseConnection();

            // A missing view and an old view without ContactStatus both lead here; the old view is
            // dropped and rebuilt.
            if (!CheckColumnIsExist("ContactStatus", "ContactListView"))
            {
                DeleteOldContactListView();
                AddNewContactListView();
            }

            CloseDatabaseConnection();
        }

        /// <summary>
        /// IF EXISTS lets the drop succeed when no view is present.
        /// </summary>
        private void DeleteOldContactListView()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = " DROP VIEW IF EXISTS ContactListView;";
                commandResult.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first SELECT gives one row per contact with its category. The second gives one
        /// placeholder row per category, with ContactId -1, an empty name and zeros, so empty
        /// categories still appear. Both inner-join Categories_Type, dropping categories with no
        /// matching type. UNION removes duplicate rows, and results are sorted by title ignoring
        /// case.
        /// </summary>
        private void AddNewContactListView()
        {
            using (SQLiteCommand commandResult = new SQLiteCommand(_sqliteOldConnection))
            {
                commandResult.CommandText = "CREATE VIEW IF NOT EXISTS ContactListView AS\r\n" +
                                            "       SELECT Categories.Id AS CategoryId,\r\n" +
                                            "              Categories.Category_Title AS CategoryTitle,\r\n" +
                                            "              Categories_Type.id AS CategoryTypeId,\r\n" +
                                            "              Contacts.Id AS ContactId,\r\n" +
                                            "              Contacts.Display_Name AS DisplayName,\r\n" +
                                            "              Contacts.Save_History AS SaveHistory,\r\n" +
                                            "		Contacts.ContactMarker as ContactStatus\r\n" +
                                            "         FROM Categories\r\n" +
                                            "              INNER JOIN Contacts\r\n" +
                                            "                      ON Categories.Id = Contacts.CategoryId\r\n" +
                                            "              INNER JOIN Categories_Type\r\n" +
                                            "                      ON Categories.TypeId = Categories_Type.id\r\n" +
                                            "       UNION\r\n" +
                                            "       SELECT Categories_1.Id AS CategoryId,\r\n" +
                                            "              Categories_1.Category_Title AS CategoryTitle,\r\n" +
                                            "              Categories_Type_1.id AS CategoryTypeId,\r\n" +
                                            "              -1 AS ContactId,\r\n" +
                                            "              '' AS DisplayName,\r\n" +
                                            "              0 AS SaveHistory,\r\n" +
                                            "                0 AS ContactStatus\r\n\r\n" +
                                            "         FROM Categories Categories_1\r\n" +
                                            "              INNER JOIN Categories_Type Categories_Type_1\r\n" +
                                            "                      ON Categories_1.TypeId = Categories_Type_1.id\r\n" +
                                            "        ORDER BY CategoryTitle COLLATE NOCASE;";
                commandResult.ExecuteNonQuery();
            }
        }
    }
}
