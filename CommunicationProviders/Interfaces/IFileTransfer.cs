using System;
using CommunicationProviders.EventsHandling;
using ElleLia.Enums;

namespace CommunicationProviders.Interfaces
{
    public interface IFileTransfer
    {
        string FileName { get; }
        FileSize FileSize { get; }
        FileSize FileSizeRemaining { get; }
        string FileLocation { get; }
        string DisplayName { get; }
        string Buddy { get; }
        BuddyType BuddyType { get; }
        FileTransferState CurrentState { get; }
        FileTransferType TransferDirectionType { get; }
        string ErrorReason { get; }
        bool IsAutoRemove { get; }
        /// <summary>The history record of the transfer.</summary>
        long TransferHistoryId { get; set; }
        void Cancel();
        event EventFileTransferProgress OnProgress;
        event EventHandler OnStateChanged;
        event EventHandler<string> FileNameChanged;
        event EventHandler<FileSize> FileSizeChanged;
        event EventHandler<string> FileLocationChanged;
        event EventHandler<IFileTransfer> FileTransferComplited;
    }
}
