/*
 * Adapts two caller-supplied delegates into an ICommand: CanExecute evaluates the predicate on
 * every query and Execute runs the action, ignoring the command parameter in both.
 */
using System;
using System.Windows.Input;

namespace GUI.WPF.Calls.Commands
{
    public class ShowNotesCommand : ICommand
    {
        private Func<bool> _canExecute;
        private Action _showNotes;

        public ShowNotesCommand(Func<bool> canExecute, Action showNotes)
        {
            this._canExecute = canExecute;
            this._showNotes = showNotes;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute.Invoke();
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Call this after anything the predicate reads has changed, because bound controls
        /// re-query CanExecute only when this event fires.
        /// </summary>
        public void UpdateState()
        {
            Action relativeAction = () =>
            {
                CanExecuteChanged?.Invoke(this, new EventArgs());
            };
            if (WindowsInvoker.InvokeRequired())
                WindowsInvoker.Invoke(relativeAction);
            else
                relativeAction.Invoke();
        }

        public void Execute(object parameter)
        {
            _showNotes();
        }
    }
}
