/*
 * Lets the user leave the active multi-group chat through a WPF command. Execute wraps the chat
 * controller's leave call in an action, and ChatControllerInvoker runs it on the thread that
 * WindowsInvoker targets.
 */
namespace GUI.WPF.ChatGroup.Commands {
    #region Using Directives

    using System;
    using System.Windows.Input;
    using GUI.WPF.Chat;

    #endregion

    public class LeaveGroupChatCommand : ICommand, IDisposable {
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

        #region Methods

        public void Execute(object parameter) {
            Action inv = () => { ChatController.Instance.GChatController.LeaveMultiGruopChat(); };
            this.ChatControllerInvoker(inv);
        }

        public void Dispose() {
        }

        /// <summary>
        /// When InvokeRequired reports a cross-thread call, the action is marshaled through
        /// WindowsInvoker. Otherwise it runs inline, and the early return keeps it from running
        /// twice.
        /// </summary>
        private void ChatControllerInvoker(Action invoke) {
            if (WindowsInvoker.InvokeRequired()) {
                WindowsInvoker.Invoke(invoke);
                return;
            }
            invoke();
        }

        #endregion Methods
    }
}
