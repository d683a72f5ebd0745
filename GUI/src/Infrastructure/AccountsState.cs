/*
 * Holds one enabled flag per account type and timeline. Setting a flag raises nothing, so callers
 * call SendStateChanged after changing flags to notify StateChanged subscribers.
 */
using System;

namespace GUI.Infrastructure
{
    public class AccountsState : IAccountsState
    {
        public bool KomnicatorIsEnabled { get; set; }
        public bool XMPPIsEnabled { get; set; }
        public bool VKIsEnabled { get; set; }
        public bool FacebookIsEnabled { get; set; }
        public bool GPlusIsEnabled { get; set; }
        public bool NovellIsEnabled { get; set; }
        // timelines
        public bool GPlusTimeLineIsEnabled { get; set; }
        public bool FacebookTimeLineIsEnabled { get; set; }
        public bool AIMIsEnabled { get; set; }
        public bool SkypeIsEnabled { get; set; }
        public bool SipIsEnabled { get; set; }
        public bool GroupWiseIsEnabled { get; set; }
        public bool MsExchangeIsEnabled { get; set; }
        public bool SalesforceIsEnabled { get; set; }
        public bool LinkedInIsEnabled { get; set; }
        public bool DropboxIsEnabled { get; set; }
        public bool TwitterTimeLineIsEnabled { get; set; }
        /// <summary>
        /// Lync and ICQ have internal setters, so only this assembly can change them. Lync is
        /// virtual and can be overridden.
        /// </summary>
        public virtual bool LyncIsEnabled { get; internal set; }
        public bool ICQIsEnabled { get; internal set; }

        public void SendStateChanged()
        {
            // With no subscribers nothing happens. Otherwise each call sends a new EventArgs.
            if (StateChanged != null)
            {
                StateChanged(this, new EventArgs());
            }
        }

        public event EventHandler StateChanged;
    }
}
