using ElleLia.Enums;

namespace CommunicationProviders.Interfaces
{
    /// <summary>A file someone offers us; accepted into a path or refused.</summary>
    public interface IRequestFileTransfer
    {
        string FileName { get; }
        long Size { get; }
        string DisplayName { get; }
        BuddyType BuddyType { get; }
        void RequestAccept(string path);
        void RequestCancel();
        void SendChatMessage();
    }
}
