/*
 * Opens the conversation picker as a modal window when executed; the command has no constructor
 * state and is always enabled.
 */
namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using System;
    using System.Windows.Input;
    using GUI.WPF.ChatGroup.View;

    #endregion

    class LoadConversationCommand : ICommand, IDisposable {
        #region Fields

        private SelectConversationWindow _window;

        #endregion Fields

        #region Events

        private EventHandler _canExecuteChanged;

        public event EventHandler CanExecuteChanged {
            add { _canExecuteChanged += value; }
            remove { _canExecuteChanged -= value; }
        }

        #endregion Events

        #region Methods

        public bool CanExecute(Object parameter) { return true; }

        public void Execute(Object parameter) {
            // Each call builds a new window and keeps it in _window, replacing any earlier one;
            // ShowDialog blocks until the user closes it.
            _window = new SelectConversationWindow();
            _window.ShowDialog();
        }

        public void Dispose() {
        }

        #endregion Methods
    }
}
