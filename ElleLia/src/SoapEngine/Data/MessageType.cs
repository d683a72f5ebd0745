/*
 * Numbered from 1, so a default zero value matches no named member.
 */
namespace ElleLia.SoapEngine.Data
{
    /// <summary>
    /// Тип сообщения
    /// </summary>
    public enum MessageType
    {
        IncomingCall = 1,
        OutgoingCall = 2,
        MissingCall = 3,
        EmailRecord = 4
    }
}
