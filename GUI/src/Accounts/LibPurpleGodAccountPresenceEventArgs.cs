/*
 * Carries a LibPurpleAccount and its EnuBuddyStatus as event data; the constructor stores the
 * currentPresence argument in Status, and both properties have private setters, so handlers can
 * only read them.
 */
using System;
using CommunicationProviders;
using CommunicationProviders.Providers.LibPurple;
using ElleLia.Enums;
namespace GUI.Accounts
{
    public class LibPurpleGodAccountPresenceEventArgs : EventArgs
    {
        #region Public properties

        public LibPurpleAccount Account { get; private set; }

        public EnuBuddyStatus Status { get; private set; }

        #endregion

        public LibPurpleGodAccountPresenceEventArgs(LibPurpleAccount account, EnuBuddyStatus currentPresence)
        {
            Account = account;
            Status = currentPresence;
        }
    }
}
