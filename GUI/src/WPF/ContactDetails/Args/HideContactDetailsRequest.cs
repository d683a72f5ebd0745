/*
 * Event data that identifies, by Guid, the contact details view to hide.
 */
using System;


namespace GUI.WPF.ContactDetails.Args
{
    public class HideContactDetailsRequest : EventArgs
    {
        public Guid Id { get; private set; }

        public HideContactDetailsRequest(Guid id)
        {
            Id = id;
        }
    }
}
