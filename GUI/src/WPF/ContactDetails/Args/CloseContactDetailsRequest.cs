/*
 * Event data that identifies, by Guid, the contact details view to close.
 */
using System;


namespace GUI.WPF.ContactDetails.Args
{
    public class CloseContactDetailsRequest : EventArgs
    {
        public Guid Id { get; private set; }

        public CloseContactDetailsRequest(Guid id)
        {
            Id = id;
        }
    }
}
