/*
 * Tells event handlers which address book was updated, by its identifier, set once at
 * construction.
 */
using ElleLia.Common;


namespace ElleLia.SoapEngine.EventArguments
{
    public class UpdatedABEventArgs : System.EventArgs
    {
        public UpdatedABEventArgs(string addressBookId)
        {
            AddressBookId = addressBookId;
        }

        public string AddressBookId { get; private set; }
    }
}
