/*
 * Command that is always enabled and, when executed, asks its EditPresenter to add an account.
 */
using System;
using System.Windows.Input;
using GUI.WPF.Settings.Infrastructure;

namespace GUI.WPF.Settings.Commands
{
    public class AddAccountCommand : ICommand
    {
        private EditPresenter _editPresenter;

        public AddAccountCommand(EditPresenter editPresenter)
        {
            _editPresenter = editPresenter;
        }

        public bool CanExecute(object parameter)
        {
            // Constant true, so a bound control never changes its enabled state because of this
            // command.
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            _editPresenter.AddAccount();
        }

        private void CanExecuteChangedHandler()
        {
            if (CanExecuteChanged != null)
                CanExecuteChanged(this, new EventArgs());
        }
    }
}
