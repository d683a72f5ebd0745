/*
 * Downloads a file from a Dropbox link through DropBoxLinkDownloader in one of two ways.
 * DownloadLink asks the user for a destination folder and starts the transfer there.
 * OpenFileByLink saves into the profile's file-transfer path without asking and subscribes to
 * completion so the finished file can be opened. In both cases the transfer is handed to
 * FileTransferController before Start. The completion handler removes itself, then decides whether
 * to open the file from the secure state of the chat with the transfer's buddy.
 */
using System;
using GUI.Infrastructure;
using ElleLia.Common;

namespace GUI.DropBoxDownloader
{
    using CommunicationProviders.Providers.Dropbox;
    using Microsoft.WindowsAPICodePack.Dialogs;

    /// <summary>
    /// Manager class for downloading files by dropbox links
    /// </summary>
    public static class DropBoxDownloadManager
    {
        /// <summary>
        /// Shared by the completion handler of every transfer, so only one handler body runs at a
        /// time.
        /// </summary>
        private static readonly Object _lockObject = new object();
        /// <summary>
        /// Read once when the type is initialized; in a secured chat, files ending with this
        /// extension are not opened automatically.
        /// </summary>
        private static string REncryptedExtension = ProfileCryptUtilities.EncryptedExtension;

        /// <summary>
        /// Download concrete file from DropBox by link
        /// </summary>
        /// <param name="link">linl of skype message</param>
        /// <param name="remoteName">name of contact</param>
        /// <param name="remoteAddress">skype name of contact</param>
        public static void DownloadLink(string link, string remoteName, string remoteAddress)
        {
            // Null, empty or whitespace links do nothing.
            if (string.IsNullOrWhiteSpace(link) == false)
            {
                var folderBrowserDialog = new CommonOpenFileDialog();
                folderBrowserDialog.InitialDirectory = GwtalkProfile.Instance.Profile.App.FileTransferPath;
                folderBrowserDialog.IsFolderPicker = true;
                folderBrowserDialog.AddToMostRecentlyUsedList = false;
                folderBrowserDialog.AllowNonFileSystemItems = false;
                folderBrowserDialog.EnsureFileExists = true;
                folderBrowserDialog.EnsurePathExists = true;
                folderBrowserDialog.EnsureReadOnly = false;
                folderBrowserDialog.EnsureValidNames = true;
                folderBrowserDialog.Multiselect = false;
                folderBrowserDialog.ShowPlacesList = true;
                // With IsFolderPicker set, FileName holds the chosen folder; cancelling the dialog
                // starts no transfer.
                if (folderBrowserDialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    var filePath = folderBrowserDialog.FileName;

                    var fileTransfer = new DropBoxLinkDownloader(link, remoteName, remoteAddress);
                    GUI.WPF.FileTransfer.FileTransferController.InitFileTransferComponents(fileTransfer);
                    fileTransfer.Start(filePath);
                }
            }
        }

        /// <summary>
        /// Download file from DropBox by link into the default folder and open it when complete
        /// </summary>
        /// <param name="link">linl of skype message</param>
        /// <param name="remoteName">name of contact</param>
        /// <param name="remoteAddress">skype name of contact</param>
        public static void OpenFileByLink(string link, string remoteName, string remoteAddress)
        {
            if (string.IsNullOrWhiteSpace(link))
            {
                return;
            }

            // Holds the configured folder path string, used without prompting the user.
            var folderBrowserDialog = GwtalkProfile.Instance.Profile.App.FileTransferPath;

            var fileTransfer = new DropBoxLinkDownloader(link, remoteName, remoteAddress);
            // Subscribed before Start, so a completion raised during or after Start reaches the
            // handler.
            fileTransfer.FileTransferComplited += FileTransferComplited;
            GUI.WPF.FileTransfer.FileTransferController.InitFileTransferComponents(fileTransfer);
            fileTransfer.Start(folderBrowserDialog);
        }

        /// <summary>
        /// Event handler fot file trasfer complited
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="fileTransfer">File transfer comlited</param>
        private static void FileTransferComplited(object sender, CommunicationProviders.Interfaces.IFileTransfer fileTransfer)
        {
            lock(_lockObject)
            {
                // Unsubscribing first means each transfer opens its file at most once, even if the
                // event is raised again.
                fileTransfer.FileTransferComplited -= FileTransferComplited;

                // A finished transfer is opened in three cases: there is no chat for the buddy,
                // the chat is unsecured, or the chat is secured and the file lacks the encrypted
                // extension. In any other case the file is left unopened.
                if (fileTransfer.CurrentState == ElleLia.Enums.FileTransferState.Done)
                {
                    var chat = GUI.WPF.Chat.ChatController.Instance.GetChat(fileTransfer.Buddy);
                    if (chat == null)
                    {
                        ElleLia.GUI.ProcessHelper.Start(fileTransfer.FileLocation);
                    }
                    else
                    {
                        var baseChat = chat.Chat;
                        if (baseChat != null && baseChat.SecureState == CryptModule.SecureChatState.None)
                        {
                            ElleLia.GUI.ProcessHelper.Start(fileTransfer.FileLocation);
                        }
                        else if (baseChat != null && baseChat.SecureState == CryptModule.SecureChatState.Secured
                                                  && !fileTransfer.FileLocation.EndsWith(REncryptedExtension, StringComparison.CurrentCulture))
                        {
                            ElleLia.GUI.ProcessHelper.Start(fileTransfer.FileLocation);
                        }
                    }
                }
            }
        }
    }
}
