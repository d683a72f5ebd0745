/*
 * Event data carrying the new availability of an account.
 */
using System;
using LyncWrapper.Enums;

namespace LyncWrapper.Args
{
    public class PresenceChangedArgs : EventArgs
    {
        public Availability Precense { get; private set; }

        public PresenceChangedArgs(Availability presence) {
            Precense = presence;
        }
    }
}
