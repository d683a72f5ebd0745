/*
 * Direction of a file transfer; the default value is Incoming, not Unknown.
 */
namespace ElleLia.Enums
{
    public enum FileTransferType
    {
        Incoming,
        Outgoing,
        Unknown
    }
}
