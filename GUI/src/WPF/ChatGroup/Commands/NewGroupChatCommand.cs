/*
 * Starts a new group chat from an owning dialog. Execute asks for a name in a modal name window.
 * Only when the user confirms does it close the owning ICloseRequestWindow with a true result. If
 * a multi-group chat is current, it then renews the conversation under the new name, with no
 * participants and an empty history id.
 */
namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using System;
    using System.Collections.Generic;
    
    using System.Windows.Input;
    using CommunicationProviders.MultiGroupChat;
    using GUI.WPF.ChatGroup.View;
    using GUI.WPF.Interfaces;

    #endregion

    public class NewGroupChatCommand : ICommand, IDisposable {
        public bool CanExecute(object parameter) {
            return true;
        }

        #region Events

        private EventHandler _canExecuteChanged;

        public event EventHandler CanExecuteChanged {
            add { this._canExecuteChanged += value; }
            remove { this._canExecuteChanged -= value; }
        }

        #endregion Events

        #region Fields

        private ICloseRequestWindow _window;

        #endregion Fields

        #region Constructors

        public NewGroupChatCommand(ICloseRequestWindow window) {
            _window = window; 
        }

        #endregion Constructors

        #region Methods

        public void Execute(object parameter) {
            EnterChatNameWindow window = GroupChatWindowBuilder.Instance.BuildEnterChatNameWindow();
            window.ShowDialog();
            // DialogResult is a nullable bool, so comparing it with true treats both a cancel
            // (false) and no result (null) as not confirmed.
            if (window.DialogResult == true) {
               
                _window.DialogResult = true;
                if (GroupChatManager.Instance.CurrentMultiGroupChat != null) {
                    GroupChatController.GroupChat.RenewConversation(window.GroupChatName, new List<Participant>(), Guid.Empty);
                }
            }
        }

        public void Dispose() {
            if (_window != null) {
                _window = null;
            }
        }

        #endregion Methods
    }
}
