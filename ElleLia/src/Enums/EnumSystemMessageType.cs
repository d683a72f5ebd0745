/*
 * Kinds of system message: a file transfer note or an unsendable message.
 */
namespace ElleLia.Enums
{
    public enum EnumSystemMessageType
    {
        FileTransfer,
        MessageCantSend
    }
}
