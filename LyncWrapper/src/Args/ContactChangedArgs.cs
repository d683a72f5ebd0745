/*
 * Event data carrying one contact whose details changed.
 */
using System;
using LyncWrapper.JSON;

namespace LyncWrapper.Args
{
    public class ContactChangedArgs : EventArgs
    {
        public ContactChangedArgs(Contact contact) {
            Contact = contact;
        }

        public Contact Contact { get; private set; }
    }
}
