using System;
using ElleLia.Enums;

namespace ElleLia.EventBroker.Arguments
{
    /// <summary>
    /// Tells that the SMS provider to use has changed.
    /// </summary>
    public class SMSAchangedArgs : EventArgs
    {
        public SMSAchangedArgs(SmsTypes smsType)
        {
            SmsType = smsType;
        }

        public SmsTypes SmsType { get; private set; }
    }
}
