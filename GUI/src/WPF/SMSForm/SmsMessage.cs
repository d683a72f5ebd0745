namespace GUI.WPF.SMSForm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using ElleLia.Enums;

    using GUI.WPF.Controls.PopupPhoneBox;

    /// <summary>
    ///     The SMS the form sends: its text, recipients, options and the service that sends it (SmsEngine).
    /// </summary>
    public class SmsMessage : INotifyPropertyChanged
    {
        public SmsMessage()
        {
            Recipients = new List<PhoneBox>();
            Text = string.Empty;
        }

        public IList<PhoneBox> Recipients { get; set; }

        public string Text { get; set; }

        public DateTime Time { get; set; }

        public SmsTypes SmsType { get; set; }

        public bool DeleveryChecked { get; set; }

        public bool AutoJurnalChecked
        {
            get { return _autoJurnalChecked; }
            set
            {
                _autoJurnalChecked = value;
                PropertyChanged(this, new PropertyChangedEventArgs("AutoJurnalChecked"));
            }
        }

        /// <summary>The journal option can be changed only while the SMS has one recipient.</summary>
        public bool AutoJurnalEnable
        {
            get { return _autoJurnalEnable; }
            set
            {
                _autoJurnalEnable = value;
                PropertyChanged(this, new PropertyChangedEventArgs("AutoJurnalEnable"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>The language changed: every text bound to the message is read again.</summary>
        public void UpdateText()
        {
            PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }

        /// <summary>The SMS service changed: the service panel is shown again.</summary>
        public void UpdateSMSServerPanel()
        {
            PropertyChanged(this, new PropertyChangedEventArgs("SmsType"));
        }

        private bool _autoJurnalChecked;
        private bool _autoJurnalEnable = true;
    }
}
