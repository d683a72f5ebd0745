/*
 * Event data carrying the full contact array produced by a load.
 */
using System;
using LyncWrapper.JSON;

namespace LyncWrapper.Args {
    public class ContactsLoadedArgs : EventArgs {
        public ContactsLoadedArgs(Contact[] contacts) {
            Contacts = contacts;
        }

        public Contact[] Contacts { get; private set; }
    }
}
