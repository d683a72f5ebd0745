/*
 * A file transfer libpurple runs, either way. libpurple reports each change of it; the state,
 * sizes and file location are read from the transfer then, and the changes raised.
 */
using System;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Interfaces;
using ElleLia.Enums;
using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    public class LibPurpleFileTransfer : IFileTransfer
    {
        private PurpleXfer _xfer;

        public LibPurpleFileTransfer(PurpleXfer xfer, BuddyType buddyType)
        {
            _xfer = xfer;
            BuddyType = buddyType;
            FileName = xfer.FileName;
            FileLocation = xfer.LocalFileName;
            FileSize = new FileSize(xfer.FileSize);
            CurrentState = ToState(xfer.Status);
        }

        public event EventFileTransferProgress OnProgress = delegate { };
        public event EventHandler OnStateChanged = delegate { };
        public event EventHandler<string> FileNameChanged = delegate { };
        public event EventHandler<FileSize> FileSizeChanged = delegate { };
        public event EventHandler<string> FileLocationChanged = delegate { };
        public event EventHandler<IFileTransfer> FileTransferComplited = delegate { };

        public PurpleXfer Xfer
        {
            get { return _xfer; }
        }

        public string FileName { get; private set; }

        public FileSize FileSize { get; private set; }

        public FileSize FileSizeRemaining
        {
            get { return new FileSize(_xfer.SizeRemaining); }
        }

        public string FileLocation { get; private set; }

        public string DisplayName
        {
            get { return _xfer.Who; }
        }

        public string Buddy
        {
            get { return _xfer.Who; }
        }

        public BuddyType BuddyType { get; private set; }

        public FileTransferState CurrentState { get; private set; }

        public FileTransferType TransferDirectionType
        {
            get { return _xfer.Type == PurpleXferType.PURPLE_XFER_SEND ? FileTransferType.Outgoing : FileTransferType.Incoming; }
        }

        public string ErrorReason { get; private set; }

        public bool IsAutoRemove
        {
            get { return false; }
        }

        public long TransferHistoryId { get; set; }

        public void Cancel()
        {
            _xfer.SetMessage("The transfer was cancelled.", false);
            Update(_xfer, FileTransferState.LocalCanceled);
        }

        internal void Update(PurpleXfer xfer)
        {
            Update(xfer, ToState(xfer.Status));
        }

        private void Update(PurpleXfer xfer, FileTransferState state)
        {
            _xfer = xfer;
            if (FileName != xfer.FileName)
            {
                FileName = xfer.FileName;
                FileNameChanged(this, FileName);
            }
            if (FileLocation != xfer.LocalFileName)
            {
                FileLocation = xfer.LocalFileName;
                FileLocationChanged(this, FileLocation);
            }
            if (FileSize.Bytes != xfer.FileSize)
            {
                FileSize = new FileSize(xfer.FileSize);
                FileSizeChanged(this, FileSize);
            }
            if (FileSize.Bytes > 0)
            {
                OnProgress((double)xfer.SizeSend / FileSize.Bytes);
            }
            if (state != CurrentState)
            {
                CurrentState = state;
                OnStateChanged(this, EventArgs.Empty);
                if (state == FileTransferState.Done)
                {
                    FileTransferComplited(this, this);
                }
            }
        }

        private static FileTransferState ToState(PurpleXferStatusType status)
        {
            switch (status)
            {
                case PurpleXferStatusType.PURPLE_XFER_STATUS_ACCEPTED:
                case PurpleXferStatusType.PURPLE_XFER_STATUS_STARTED:
                    return FileTransferState.Transferring;
                case PurpleXferStatusType.PURPLE_XFER_STATUS_DONE:
                    return FileTransferState.Done;
                case PurpleXferStatusType.PURPLE_XFER_STATUS_CANCEL_LOCAL:
                    return FileTransferState.LocalCanceled;
                case PurpleXferStatusType.PURPLE_XFER_STATUS_CANCEL_REMOTE:
                    return FileTransferState.RemouteCanceled;
                case PurpleXferStatusType.PURPLE_XFER_STATUS_NOT_STARTED:
                    return FileTransferState.Pause;
                default:
                    return FileTransferState.Unknown;
            }
        }
    }
}
