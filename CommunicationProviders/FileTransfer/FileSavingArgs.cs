using System;

namespace CommunicationProviders.FileTransfer
{
    /// <summary>A received file was saved: where, and for which history record.</summary>
    public class FileSavingArgs : EventArgs
    {
        public FileSavingArgs(long transferHistoryId, string fileLocation)
        {
            TransferHistoryId = transferHistoryId;
            FileLocation = fileLocation;
        }

        public long TransferHistoryId { get; private set; }

        public string FileLocation { get; private set; }
    }
}
