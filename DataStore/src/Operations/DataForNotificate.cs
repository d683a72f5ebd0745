/*
 * Holds one contact presence change, made of name, buddy type and status, with setters private to
 * the class. Its Equals overload tells whether another change concerns the same contact and buddy
 * type, and whether the status also matches.
 */
namespace DataStore.Operations
{
    public class DataForNotificate
    {
        private string _contactName;
        private string _contactBuddyType;
        private string _contactBuddyTypeStatus;

        public string ContactName
        {
            get { return _contactName; }
            private set { _contactName = value; }
        }

        public string ContactBuddyTape
        {
            get { return _contactBuddyType; }
            private set { _contactBuddyType = value; }
        }

        public string ContactStatus
        {
            get { return _contactBuddyTypeStatus; }
            private set { _contactBuddyTypeStatus = value; }
        }

        public DataForNotificate(string contactDisplayName, string buddyType, string presenceStatus)
        {
            ContactName = contactDisplayName;
            ContactBuddyTape = buddyType;
            ContactStatus = presenceStatus;
        }
        #region Methods

        /// <summary>
        ///     Chekis is it eqvals to other EventArgs
        /// </summary>
        /// <param name="obj">EventArgs to check</param>
        /// <returns> 0-if merged. -1- if almoust same but status is different. 1- if not</returns>
        public int Equals(DataForNotificate obj)
        {
            // Strings are compared by value with ==, and obj must not be null. For example, (A, X,
            // online) against (A, X, away) returns -1, and against (B, X, online) returns 1.
            if (this.ContactName == obj.ContactName && this.ContactBuddyTape == obj.ContactBuddyTape &&
                this.ContactStatus == obj.ContactStatus)
            {
                return 0;
            }
            else if (this.ContactName == obj.ContactName && this.ContactBuddyTape == obj.ContactBuddyTape &&
                     this.ContactStatus != obj.ContactStatus)
            {
                // ContactPresenceNotificator treats 0 and -1 alike and drops the earlier of two
                // entries for the same contact and buddy type.
                return -1;
            }
            return 1;
        }
        #endregion
    }
}
