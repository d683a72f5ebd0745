/*
 * Downloads the file a Dropbox share link points to, as a file transfer from the contact who sent
 * the link: the link is turned into its direct-download form and fetched into the chosen folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Interfaces;
using ElleLia.Enums;

namespace CommunicationProviders.Providers.Dropbox
{
    public class DropBoxLinkDownloader : IFileTransfer
    {
        private readonly Uri _link;
        private WebClient _client;

        public DropBoxLinkDownloader(string link, string remoteName, string remoteAddress)
        {
            _link = GetDirectLink(link);
            DisplayName = remoteName;
            Buddy = remoteAddress;
            FileName = Uri.UnescapeDataString(Path.GetFileName(_link.AbsolutePath));
            CurrentState = FileTransferState.Unknown;
        }

        public string FileName { get; private set; }
        public FileSize FileSize { get; private set; }
        public FileSize FileSizeRemaining { get; private set; }
        public string FileLocation { get; private set; }
        public string DisplayName { get; private set; }
        public string Buddy { get; private set; }
        public BuddyType BuddyType { get { return BuddyType.SKYPE; } }
        public FileTransferState CurrentState { get; private set; }
        public FileTransferType TransferDirectionType { get { return FileTransferType.Incoming; } }
        public string ErrorReason { get; private set; }
        public bool IsAutoRemove { get { return false; } }
        public long TransferHistoryId { get; set; }

        public event EventFileTransferProgress OnProgress = delegate { };
        public event EventHandler OnStateChanged = delegate { };
        public event EventHandler<string> FileNameChanged = delegate { };
        public event EventHandler<FileSize> FileSizeChanged = delegate { };
        public event EventHandler<string> FileLocationChanged = delegate { };
        public event EventHandler<IFileTransfer> FileTransferComplited = delegate { };

        /// <summary>A share link shows a preview page (dl=0); dl=1 gives the file itself.</summary>
        internal static Uri GetDirectLink(string link)
        {
            var builder = new UriBuilder(link.Trim());
            var query = builder.Query.TrimStart('?');
            if (query.Contains("dl=0"))
            {
                query = query.Replace("dl=0", "dl=1");
            }
            else if (!query.Contains("dl=1"))
            {
                query = string.IsNullOrEmpty(query) ? "dl=1" : query + "&dl=1";
            }
            builder.Query = query;
            return builder.Uri;
        }

        /// <summary>Starts the download into the folder.</summary>
        public void Start(string folder)
        {
            FileLocation = Path.Combine(folder, FileName);
            FileLocationChanged(this, FileLocation);
            _client = new WebClient();
            _client.DownloadProgressChanged += ClientProgressChanged;
            _client.DownloadFileCompleted += ClientCompleted;
            SetState(FileTransferState.Transferring);
            _client.DownloadFileAsync(_link, FileLocation);
        }

        public void Cancel()
        {
            if (_client != null && CurrentState == FileTransferState.Transferring)
            {
                _client.CancelAsync();
            }
        }

        private void ClientProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (e.TotalBytesToReceive > 0 && FileSize.Bytes != e.TotalBytesToReceive)
            {
                FileSize = new FileSize(e.TotalBytesToReceive);
                FileSizeChanged(this, FileSize);
            }
            FileSizeRemaining = new FileSize(Math.Max(0, e.TotalBytesToReceive - e.BytesReceived));
            OnProgress(e.ProgressPercentage);
        }

        private void ClientCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _client.Dispose();
            if (e.Cancelled)
            {
                SetState(FileTransferState.LocalCanceled);
            }
            else if (e.Error != null)
            {
                ErrorReason = e.Error.Message;
                SetState(FileTransferState.Error);
            }
            else
            {
                SetState(FileTransferState.Done);
            }
            if (CurrentState != FileTransferState.Done && File.Exists(FileLocation))
            {
                File.Delete(FileLocation);
            }
            FileTransferComplited(this, this);
            if (CurrentState == FileTransferState.Done)
            {
                DropboxFileTransfer.Completed(this);
            }
        }

        private void SetState(FileTransferState state)
        {
            CurrentState = state;
            OnStateChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>The Dropbox file transfers of the client: each finished download is announced once, for its history record.</summary>
    public static class DropboxFileTransfer
    {
        /// <summary>The ending an encrypted transfer's file carries.</summary>
        public const string Encryption = ProfileCryptUtilities.EncryptedExtension;

        public static event NewFileTransferHandler DropBoxFileTransferComplete = delegate { };

        internal static void Completed(IFileTransfer fileTransfer)
        {
            DropBoxFileTransferComplete(fileTransfer);
        }
    }

    public static class ProfileCryptUtilities
    {
        /// <summary>The extension the crypt module gives the files it encrypts.</summary>
        public const string EncryptedExtension = ".encrypted";
    }
}
