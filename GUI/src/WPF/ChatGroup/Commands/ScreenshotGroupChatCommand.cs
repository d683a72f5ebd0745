/*
 * Takes a screenshot and sends it as a file into a multi-group chat. The send can start from this
 * command or from the hot-key registrator, which receives the instance as an ISendScreenShot
 * recipient. The command is enabled only while the Dropbox option is on, and profile updates
 * arriving through OnNext raise CanExecuteChanged so bound controls check it again. Every send
 * first checks that file transfer is allowed for group chats and shows the returned status as a
 * warning if it is not. The chat's GroupChatEnded event is forwarded as ChatClose.
 */
namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using Localization = Locale.Localization;
    using System;
    using System.Windows;
    using System.Windows.Input;

    using CommunicationProviders.FileTransfer;
    using CommunicationProviders.MultiGroupChat;
    using CommunicationProviders.MultiGroupChat.Interface;

    using GUI.Infrastructure;
    using GUI.WPF.Chat;
    using GUI.WPF.Chat.Commands;
    using GUI.WPF.Screenshot;
    using GUI.WPF.Screenshot.HotKey;

    using Locale;

    using ElleLia.Enums;

    using PelnoTro.SocialMedia.Dropbox;

    #endregion

    public class ScreenshotGroupChatCommand : ProfileObservable, ICommand, ISendScreenShot, IDisposable {
        #region Fields

        private IMultiGroupChat _chat;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Subscribes to the chat's end event and registers with the hot-key registrator; a null
        /// chat throws here.
        /// </summary>
        public ScreenshotGroupChatCommand(IMultiGroupChat chat) {
            this._chat = chat;
            this._chat.GroupChatEnded += this.OnGroupChat_Ended;
            HotKeyRegistrator.Instance.RegistrateRecipient(this);
        }

        private void OnGroupChat_Ended(object sender, EventArgs e) {
            if (this._chatClose != null) {
                this._chatClose(this, EventArgs.Empty);
            }
        }

        #endregion Constructors

        #region Events

        private EventHandler _canExecuteChanged;
        
        public event EventHandler CanExecuteChanged {
            add { this._canExecuteChanged += value; }
            remove { this._canExecuteChanged -= value; }
        }

        private EventHandler _chatClose;

        public event EventHandler ChatClose {
            add { this._chatClose += value; }
            remove { this._chatClose -= value; }
        }

        #endregion Events

        #region Methods

        public bool CanExecute(object parameter) {
            return DropboxManager.Instance.IsUseDropbox;
        }

        public void Execute(object parameter) {
            if (this.FileTransferAllowed()) {
                this.MakeSreenShot();
            }
        }

        private bool FileTransferAllowed() {
            string wStatus = String.Empty;
            bool isAllow = false;

            // CheckAllow fills wStatus with the text shown when transfer is refused; no specific
            // buddy is passed, only the group chat type.
            if (FileTransferManager.Instance.CheckAllow(out wStatus, null, BuddyType.MultiGroupChat)) {
                isAllow = true;
            }
            else {
                this.WarningMessage(wStatus);
            }

            return isAllow;
        }

        private void MakeSreenShot() {
            ScreenshotData screenShotData = ScreenshotManager.MakeScreenshotForSpecificChat();
            this.SendScreenShotData(screenShotData);
        }

        public void SendScreenShotData(ScreenshotData screenShotData) {
            // A null capture sends nothing and shows no warning, while a capture with HasError
            // shows a localized warning instead of sending.
            if (screenShotData != null) {
                if (screenShotData.HasError) {
                    this.WarningMessage(Localization.GetString(XMLLocale.str13274));
                }
                else {
                    // Sends the captured file to the held chat, using the Dropbox folder from the
                    // profile.
                    FileTransferManager.Instance.SendFile(this._chat, screenShotData.Path, GwtalkProfile.Instance.Profile.App.DropboxFolder, true);
                }
            }
        }

        private void WarningMessage(string message) {
            MessageBox.Show(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        #endregion Methods

        #region Others

        public override void OnNext(GwtalkProfile value) {
            if (this._canExecuteChanged != null) {
                this._canExecuteChanged(this, new EventArgs());
            }
        }

        public void Dispose() {
            this._chat = null;
        }
        public string GetProtocolIcon { get { return GUI.WPF.MultiGroupChat.ViewModel.ParticipantViewModel.GetFullPathProtocolIcon(ElleLia.Enums.BuddyType.GroupChat, ""); } }
        public string GetName { get { return _chat.ChatName; } }
        /// <summary>
        /// Combines both gates, Dropbox enabled and file transfer allowed; reading this can show a
        /// warning box through FileTransferAllowed.
        /// </summary>
        public bool CanSend { get { return this.CanExecute(null) && this.FileTransferAllowed(); } }

        #endregion Others
    }
}
