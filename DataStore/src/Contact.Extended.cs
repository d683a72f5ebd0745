using System;

namespace DataStore
{
    /// <summary>
    /// Strongly-typed object for ObvoRiaModel.Contact.
    /// </summary>
    public partial class Contact
    {
        /// <summary>
        /// Create a new Contact object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="display_Name">Initial value of the Display_Name property.</param>
        public static Contact CreateContact(global::System.Int64 id, global::System.String display_Name)
        {
            Contact contact = new Contact();
            contact.Id = id;
            contact.Display_Name = display_Name;
            return contact;
        }
    }
}
