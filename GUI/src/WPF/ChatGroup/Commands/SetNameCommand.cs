/*
 * Confirms the group chat name typed into an EnterChatNameWindow. Execute sets the window's
 * DialogResult to true, passes its GroupChatName to the group chat manager, and then closes the
 * window.
 */
namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using System;
    using System.Windows.Input;
    using CommunicationProviders.MultiGroupChat;
    using GUI.WPF.ChatGroup.View;

    #endregion

    public class SetNameCommand : ICommand {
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

        private EnterChatNameWindow _window;

        #endregion Fields

        #region Constructors

        public SetNameCommand(EnterChatNameWindow window) {
            this._window = window;
        }

        #endregion Constructors

        #region Methods

        public void Execute(object parameter) {
            // A caller that showed the window with ShowDialog sees true as its result. In WPF,
            // setting DialogResult on a modal window also closes it, and setting it on a window
            // not shown modally throws.
            this._window.DialogResult = true;
            GroupChatManager.Instance.InitGroupChatName(this._window.GroupChatName);
            this._window.Close();
        }

        #endregion Methods
    }
}
