/*
 * Codes on a uint base; each error after E_SKYPE_NOT_CONNECTED is one more than the last, while
 * E_SKYPE_Valid and E_SKYPE_Invalid are fixed at 0 and 1.
 */
namespace ElleLia.Enums
{
    public enum SkypeStatusError : uint
    {
        E_SKYPE_NOT_CONNECTED = 0x80040200,
        E_SKYPE_WAIT_TIMEOUT,
        E_SKYPE_WAIT_FAILED,
        E_SKYPE_PROTOCOL_ERROR,
        E_SKYPE_CONNECTION_REFUSED,
        E_SKYPE_PROTOCOL_VERSION,
        E_SKYPE_RUN_FAILED,
        E_SKYPE_NOT_INSTALLED,
        E_SKYPE_Valid = 0,
        E_SKYPE_Invalid = 1
    }
}
