/*
 * Turns data rows with the columns First Name, Last Name, Display Name, Secondary Email and Client
 * into import records and saves them to the store on a background worker. AddContacts packs the
 * rows and category into GwCommunityImportInfo and starts the worker. SaveToStorage maps each row,
 * subscribes to the store's completion event and calls SaveContacts. GWCommunityImportCompleted
 * unsubscribes and forwards to OnImportCompleted; a worker error forwards the same way.
 * AddContacts must not be called while a save is still running, since RunWorkerAsync throws when
 * the worker is busy.
 */
namespace GUI.Import
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;

    using DataStore.Operations;

    using ElleLia.Abstract;
    using ElleLia.Enums;

    public class GwComminityImport
    {
        #region Fields

        private readonly ContactListMethods _storage;
        private readonly BackgroundWorker _saveWorker;

        #endregion

        #region Events

        /// <summary>
        /// Raised with the store's arguments on success, or with the worker's completion arguments
        /// when the save threw.
        /// </summary>
        public EventHandler OnImportCompleted;

        #endregion

        #region Constructors
        public GwComminityImport()
        {
            _storage = ContactListMethods.Instance;
            _saveWorker = new BackgroundWorker();
            _saveWorker.DoWork += SaveToStorage;
            _saveWorker.RunWorkerCompleted += SaveWorkerCompleted;
        }
        #endregion

        private void SaveToStorage(object sender, DoWorkEventArgs e)
        {
            // Any argument that is not a GwCommunityImportInfo is ignored.
            GwCommunityImportInfo info = e.Argument as GwCommunityImportInfo;
            if (info != null)
            {
	            // ToList builds every record before the save starts.
	            List<ContactImportInformation> contacts = info.Rows.Select(row => new ContactImportInformation(GetContactInfo(row), null)).ToList();
                // Removing before adding keeps the handler subscribed only once when saves repeat.
                _storage.OnGWCommunityImportCompleted -= GWCommunityImportCompleted;
                _storage.OnGWCommunityImportCompleted += GWCommunityImportCompleted;
                _storage.SaveContacts(contacts, info.CategoryName, false);
            }
        }

        public void AddContacts(DataRow[] rows, string categoryName)
        {
            var info = new GwCommunityImportInfo {Rows = rows, CategoryName = categoryName};
            _saveWorker.RunWorkerAsync(info);
        }

        private void SaveWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only failures are forwarded here; a successful save is reported by the store's own
            // event.
            if (e.Error != null)
            {
                GWCommunityImportCompleted(this, e);
            }
        }

        private void GWCommunityImportCompleted(object sender, EventArgs e)
        {
            // Unsubscribing here means one store completion reaches OnImportCompleted once per
            // save.
            _storage.OnGWCommunityImportCompleted -= GWCommunityImportCompleted;
            if (OnImportCompleted != null)
            {
                OnImportCompleted.Invoke(sender, e);
            }
        }

        private Dictionary<string, string> GetContactInfo(DataRow row)
        {
            Dictionary<string, string> contactInfo = new Dictionary<string, string>();
            FillContactInformation(contactInfo, row);
            FillBuddiesForContact(contactInfo, row);
            return contactInfo;
        }

        /// <summary>
        /// Each named column must exist in the row's table, or the DataRow indexer throws
        /// ArgumentException.
        /// </summary>
        private void FillContactInformation(Dictionary<string, string> contactInfo, DataRow row)
        {
            contactInfo.Add("FirstName", Convert.ToString(row["First Name"]));
            contactInfo.Add("LastName", Convert.ToString(row["Last Name"]));
            contactInfo.Add("DisplayName", Convert.ToString(row["Display Name"]));
        }

        /// <summary>
        /// Empty addresses are skipped; Secondary Email is stored under "Email" and Client under
        /// "Jabber", so the two keys never collide in Add.
        /// </summary>
        private void FillBuddiesForContact(Dictionary<string, string> contactInfo, DataRow row)
        {
            string buddyAddress = Convert.ToString(row["Secondary Email"]);
            if (!string.IsNullOrEmpty(buddyAddress))
            {
                var buddy = CreateBuddyForContact(Convert.ToString(row["Secondary Email"]), BuddyType.Email);
                contactInfo.Add(buddy.Key, buddy.Value);
            }

            buddyAddress = Convert.ToString(row["Client"]);
            if (!string.IsNullOrEmpty(buddyAddress))
            {
                var buddy = CreateBuddyForContact(Convert.ToString(row["Client"]), BuddyType.XMPP);
                contactInfo.Add(buddy.Key, buddy.Value);
            }
        }

        /// <summary>
        /// Only Email and XMPP are mapped; any other type throws ArgumentOutOfRangeException.
        /// </summary>
        private static KeyValuePair<string, string> CreateBuddyForContact(string buddyUser, BuddyType buddyType)
        {
            KeyValuePair<string, string> buddy;
            switch (buddyType)
            {
                case BuddyType.Email:
                    {
                        buddy = new KeyValuePair<string, string>("Email", buddyUser);
                        break;
                    }
                case BuddyType.XMPP:
                    {
                        buddy = new KeyValuePair<string, string>("Jabber", buddyUser);
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException("buddyType");
                    }
            }

            return buddy;
        }
    }

    /// <summary>
    /// Carries the rows and category name to the worker as its single argument.
    /// </summary>
    internal class GwCommunityImportInfo
    {
        #region Fields

        private DataRow[] _rows;
        private string _categoryName;
        #endregion

        #region Properties

        public DataRow[] Rows
        {
            get
            {
                return _rows;
            }
            set
            {
                _rows = value;
            }
        }

        public string CategoryName
        {
            get
            {
                return _categoryName;
            }
            set
            {
                _categoryName = value;
            }
        }

        #endregion
    }
}
