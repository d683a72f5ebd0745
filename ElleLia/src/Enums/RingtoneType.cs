/*
 * Ringtone kinds for an incoming call, for dialing and for a busy line.
 */
namespace ElleLia.Enums
{
    public enum RingtoneType
    {
        Incoming,
        Dialing,
        Busy
    }
}
