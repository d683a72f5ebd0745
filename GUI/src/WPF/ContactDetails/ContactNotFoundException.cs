/*
 * Exception type for a contact that cannot be found. It provides the standard constructors,
 * including the serialization one that [Serializable] needs.
 */
using System;

namespace GUI.WPF.ContactDetails
{
    [Serializable]
    public class ContactNotFoundException : Exception
    {
        public ContactNotFoundException()
        {
        }

        public ContactNotFoundException(string message) : base(message)
        {
        }

        public ContactNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Used when a serialized instance is rebuilt, so serialized exceptions keep their message
        /// and inner exception.
        /// </summary>
        protected ContactNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
