/*
 * Basic chat contract on top of ISendMessage: the remote party, the chat and buddy type, and a
 * security-mode flag.
 */
using ElleLia.Enums;

namespace ElleLia.Providers
{
    public interface IChat:ISendMessage
    {
        bool ImChatCreated { get; }
        string RemoteName { get; set; }
        string RemoteAddress { get; set; }
        bool IsSecurityModeOn { get; }
        ChatType ChatType { get; }
        BuddyType Type { get; }
    }
}
