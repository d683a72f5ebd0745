/*
 * Lets a chat window capture a screenshot and send it to the chat's remote party as a file
 * transfer. Execute checks permission, captures through ScreenshotManager and hands the result to
 * SendScreenShotData, which other callers can also invoke directly with captured data. The
 * instance registers itself with HotKeyRegistrator when constructed. It listens for the chat's
 * closing event to raise ChatClose, and re-raises CanExecuteChanged on the UI thread whenever a
 * profile update arrives.
 */
using CommunicationProviders.FileTransfer;

using GUI.Infrastructure;
using GUI.WPF.Screenshot;
using GUI.WPF.Screenshot.HotKey;
using ElleLia.Providers;

using System;
using System.Windows;
using System.Windows.Input;

#pragma warning disable 67

namespace GUI.WPF.Chat.Commands
{
    public class ScreenshotCommand : ProfileObservable, ICommand, ISendScreenShot, IDisposable
    {
        public event EventHandler ChatClose;

        public event EventHandler CanExecuteChanged;

        private BaseChat _chat;

        #region Public Methods

        public ScreenshotCommand(BaseChat chat)
        {
            _chat = chat;
            // The handler removes its own subscription when it runs, and Dispose uses the same
            // handler to detach.
            _chat.ClosingIMChatConversation += OnChat_OnIMChatClose;
            HotKeyRegistrator.Instance.RegistrateRecipient(this);
        }

        private void OnChat_OnIMChatClose(object sender, EventArgs e)
        {
            _chat.ClosingIMChatConversation -= OnChat_OnIMChatClose;
            if (ChatClose != null)
            {
                ChatClose(this, EventArgs.Empty);
            }
        }

        public bool CanExecute(object parameter)
        {
            // This check shows no dialog, unlike the CheckAllow path used by Execute and CanSend,
            // which can show a warning.
            return FileTransferManager.Instance.IsSendAllow(_chat.RemoteAddress, _chat.Type);
        }

        public void Execute(object parameter)
        {
            if (FileTransferAllowed())
            {
                MakeSreenShot();
            }
        }

        private bool FileTransferAllowed()
        {
            var message = string.Empty;
            var result = false;
            if (FileTransferManager.Instance.CheckAllow(out message, _chat.RemoteAddress, _chat.Type))
            {
                result = true;
            }
            else
            {
                // On refusal the text filled in by CheckAllow is shown as a warning and false is
                // returned.
                WarningMessage(message);
            }
            return result;
        }

        private void MakeSreenShot()
        {
            var mess = ScreenshotManager.MakeScreenshotForSpecificChat();
            SendScreenShotData(mess);
        }

        public void SendScreenShotData(ScreenshotData screenShotData)
        {
            // Null data is ignored; data flagged with an error shows a localized warning instead
            // of being sent.
            if (screenShotData != null)
            {
                if (screenShotData.HasError)
                {
                    WarningMessage(Locale.Localization.GetString("SCREENSHOT_ERROR_MESSAGE"));
                    return;
                }

                FileTransferManager.Instance.SendFile(_chat, screenShotData.Path, GwtalkProfile.Instance.Profile.App.DropboxFolder, true);
            }
        }

        private void WarningMessage(string message)
        {
            MessageBox.Show(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// Ignored once Dispose has cleared _chat; otherwise a profile change may alter send
        /// permission, so bound controls are told to query CanExecute again.
        /// </summary>
        public override void OnNext(GwtalkProfile value)
        {
            if (_chat == null)
                return;
            UpdateCanExecuteChanged();
        }

        private void UpdateCanExecuteChanged()
        {
            // Re-queues itself on the UI thread and returns, so the event is raised only from the
            // UI thread.
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(UpdateCanExecuteChanged);
                return;
            }

            if(CanExecuteChanged != null)
                CanExecuteChanged(this, new EventArgs());
        }

        public void Dispose()
        {
            if (_chat != null)
            {
                // Reuses the close handler to detach from the chat's closing event and raise
                // ChatClose, then drops the reference so later OnNext calls do nothing.
                OnChat_OnIMChatClose(_chat, EventArgs.Empty);
                _chat = null;
            }
        }

        #region Public Properties
        /// <summary>
        /// Reads _chat, so these getters are only usable before Dispose.
        /// </summary>
        public string GetProtocolIcon
        {
            get
            {
                return MultiGroupChat.ViewModel.ParticipantViewModel
                            .GetFullPathProtocolIcon(_chat.Type, _chat.RemoteAddress);
            }
        }

        public string GetName
        {
            get
            {
                return _chat.RemoteName;
            }
        }

        public bool CanSend
        {
            get
            {
                // Short-circuits: FileTransferAllowed runs only when CanExecute is true, and when
                // it refuses, reading this property shows a warning box.
                return CanExecute(null) && FileTransferAllowed();
            }
        }
        #endregion

        #endregion Public Methods
    }
}
