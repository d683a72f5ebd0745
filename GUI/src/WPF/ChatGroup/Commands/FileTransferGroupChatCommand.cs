/*
 * WPF command that sends a user-chosen file into a multi-group chat. CanExecute and Execute both
 * consult the shared FileTransferManager for the multi-group chat buddy type. When sending is
 * allowed, Execute opens a file dialog and sends the chosen file with the profile's Dropbox
 * folder; otherwise it shows the manager's message as a warning. As a profile observer it raises
 * CanExecuteChanged on each profile notification, so bound controls ask CanExecute again.
 */
namespace GUI.WPF.ChatGroup.Commands
{
    using CommunicationProviders.FileTransfer;
    using CommunicationProviders.MultiGroupChat.Interface;
    using GUI.Infrastructure;
    using GUI.WPF.Chat.Commands;
    using Microsoft.Win32;
    using System;
    using System.Windows.Input;
    using System.Windows;

    class FileTransferGroupChatCommand : ProfileObservable, ICommand, IDisposable
    {
        private IMultiGroupChat _chat;

        public FileTransferGroupChatCommand(IMultiGroupChat chat)
        {
            _chat = chat;
        }


        public bool CanExecute(object parameter)
        {
            // No buddy is passed here, so the check depends only on the multi-group chat buddy
            // type.
            return FileTransferManager.Instance.IsSendAllow(null, ElleLia.Enums.BuddyType.MultiGroupChat);
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            string msg = string.Empty;
            if (FileTransferManager.Instance.CheckAllow(out msg, null, ElleLia.Enums.BuddyType.MultiGroupChat))
            {
                OpenFileDialog ofd = new OpenFileDialog();
                bool? result = ofd.ShowDialog();
                // ShowDialog returns null or false when no file was accepted, and
                // GetValueOrDefault turns both into no send.
                if (result.GetValueOrDefault() == true)
                {
                    FileTransferManager.Instance.SendFile(_chat, ofd.FileName, GwtalkProfile.Instance.Profile.App.DropboxFolder, false);
                }

            }
            else
            {
                WarningMessage(msg);
            }
        }

        /// <summary>
        /// The profile value itself is ignored; the notification only makes bound controls re-query
        /// CanExecute.
        /// </summary>
        public override void OnNext(GwtalkProfile value)
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }

        private void WarningMessage(string message)
        {
            MessageBox.Show(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public void Dispose()
        {
            _chat = null;
        }
    }
}
