/*
 * Carries a contact's previous and new buddy type, together with an account string, to event
 * handlers. The values are set once in the constructor, and the private setters keep them
 * read-only for handlers.
 */
using System;
using System.ComponentModel;
using GUI.WPF.Licensing;
using ElleLia.Enums;

namespace GUI.WPF.ContactDetails.Args
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class BuddyTypeChangedArgs : EventArgs
    {
        private BuddyType _oldBuddyType;
        private BuddyType _newBuddyType;
        private string _account;

        /// <summary>
        /// The license check runs once before the type is first used and throws if validation
        /// fails, so no instance can be created then.
        /// </summary>
        static BuddyTypeChangedArgs()
        {
            LicenseManager.Validate(typeof(BuddyTypeChangedArgs));
        }

        public BuddyType OldBuddyType
        {
            get { return _oldBuddyType; }
            private set { _oldBuddyType = value; }
        }

        public BuddyType NewBuddyType
        {
            get { return _newBuddyType; }
            private set { _newBuddyType = value; }
        }

        public string Account
        {
            get { return _account; }
            private set { _account = value; }
        }

        public BuddyTypeChangedArgs(BuddyType oldBuddyType, BuddyType newBuddyType, string account)
        {
            OldBuddyType = oldBuddyType;
            NewBuddyType = newBuddyType;
            Account = account;
        }
    }
}
