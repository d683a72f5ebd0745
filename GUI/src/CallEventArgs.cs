/*
 * Carries call, contact-add, text-message and docking details from the control that raises an
 * event to its handlers. The first three types fix their values in the constructor and expose them
 * through private setters, so handlers can read but not change them. AttachedEventArgs instead has
 * public setters and a parameterless constructor, so its size and location can be filled in after
 * it is created.
 */
using System;
using System.ComponentModel;

namespace GUI
{
    [LicenseProvider(typeof (egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public class CallEventArgs : EventArgs
    {
        static CallEventArgs()
        {
            // Validate throws LicenseException without a valid licence, so the first construction
            // of any of these types fails with a TypeInitializationException.
            LicenseManager.Validate(typeof (CallEventArgs));
        }

        private string _phoneNumber;
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            private set { _phoneNumber = value; }
        }

        private int _contactId;
        public int ContactId
        {
            get { return _contactId; }
            private set { _contactId = value; }
        }

        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            private set { _displayName = value; }
        }

        /// <summary>
        /// The parameter order (display name, number, id) differs from the property order above, so
        /// callers must pass arguments positionally in this order.
        /// </summary>
        public CallEventArgs(string displayName, string phoneNumber, int contactId)
        {
            hy.SLV0fFIsptsZtjvFft17();
            // No null checks are made. A null number or name is stored as given and reaches
            // handlers unchanged.
            PhoneNumber = phoneNumber;
            ContactId = contactId;
            DisplayName = displayName;
        }

    }

    [LicenseProvider(typeof (egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public class AddContactEventArgs : EventArgs
    {
        static AddContactEventArgs()
        {
            LicenseManager.Validate(typeof (AddContactEventArgs));
        }
        private string _phoneNumberType;
        public string PhoneNumberType
        {
            get { return _phoneNumberType; }
            private set { _phoneNumberType = value; }
        }

        private string _phoneNumber;
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            private set { _phoneNumber = value; }
        }

        /// <summary>
        /// The type is a free-form string here rather than an enum, so its allowed values are
        /// whatever the raising control passes in.
        /// </summary>
        public AddContactEventArgs(string phoneNumberType, string phoneNumber)
        {
            hy.SLV0fFIsptsZtjvFft17();
            PhoneNumberType = phoneNumberType;
            PhoneNumber = phoneNumber;
        }

    }

    [LicenseProvider(typeof (egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public class SendSmsEventArgs : EventArgs
    {
        static SendSmsEventArgs()
        {
            LicenseManager.Validate(typeof (SendSmsEventArgs));
        }
        private long _id;
        public long ID
        {
            get { return _id; }
            private set { _id = value; }
        }

        private string _phoneNumber;
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            private set { _phoneNumber = value; }
        }

        private string _contactName;
        public string ContactName
        {
            get { return _contactName; }
            private set { _contactName = value; }
        }

        /// <summary>
        /// The argument order differs from CallEventArgs: the number comes first and the long id
        /// last.
        /// </summary>
        public SendSmsEventArgs(string phoneNumber, string contactName, long id)
        {
            hy.SLV0fFIsptsZtjvFft17();
            PhoneNumber = phoneNumber;
            ContactName = contactName;
            ID = id;
        }

    }

    [LicenseProvider(typeof (egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public class AttachedEventArgs : EventArgs
    {
        static AttachedEventArgs()
        {
            LicenseManager.Validate(typeof (AttachedEventArgs));
        }

        private System.Drawing.Size _size;
        public System.Drawing.Size Size
        {
            get { return _size; }
            set { _size = value; }
        }

        private System.Drawing.Point _location;
        public System.Drawing.Point Location
        {
            get { return _location; }
            set { _location = value; }
        }

        /// <summary>
        /// Size and Location stay at their default empty values until a handler or caller sets them
        /// through the public setters.
        /// </summary>
        public AttachedEventArgs()
        {
            hy.SLV0fFIsptsZtjvFft17();
        }
        public AttachedEventArgs(System.Drawing.Size size, System.Drawing.Point location)
        {
            hy.SLV0fFIsptsZtjvFft17();
            Size = size;
            Location = location;
        }
    }
}
