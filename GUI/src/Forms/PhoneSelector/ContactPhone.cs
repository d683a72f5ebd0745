namespace GUI.Forms.PhoneSelector
{
    /// <summary>A contact's phone number offered for selection (the Tag of a selector check box).</summary>
    public class ContactPhone
    {
        public ContactPhone(string name, string phone, long contactId)
        {
            Name = name;
            Phone = phone;
            ContactId = contactId;
        }

        public string Name { get; private set; }

        public string Phone { get; private set; }

        public long ContactId { get; private set; }
    }
}
