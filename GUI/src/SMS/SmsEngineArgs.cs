using System;

namespace GUI.SMS
{
    /// <summary>Asks the form whether an SMS with a doubtful number is sent after all.</summary>
    public class SmsEngineArgs : EventArgs
    {
        public string Caption { get; set; }

        public bool AllowSendSms { get; set; }
    }
}
