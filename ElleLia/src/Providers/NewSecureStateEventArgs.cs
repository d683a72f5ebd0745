/*
 * Passes a new SecureChatState to event handlers; the value is fixed at construction.
 */
using CryptModule;

namespace ElleLia.Providers
{
    public class NewSecureStateEventArgs : System.EventArgs
    {
        public SecureChatState NewSecureState { get; private set; }

        public NewSecureStateEventArgs(SecureChatState newSecureState)
        {
            NewSecureState = newSecureState;
        }

    }
}
