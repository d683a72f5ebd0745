/*
 * Declares an internal enum of five message kinds, from UnspecifiedError through Warning.
 */
namespace CryptModule
{
    internal enum SecurityChatError
    {
        UnspecifiedError,
        Error,
        EcryptionOff,
        Info,
        Warning
    }
}
