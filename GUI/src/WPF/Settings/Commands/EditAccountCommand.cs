/*
 * Command tied to one account; executing it passes that account to its EditPresenter for editing,
 * and it is always enabled.
 */
using System;
using System.Windows.Input;
using GUI.WPF.Settings.ViewModel.Accounts;
using GUI.WPF.Settings.Infrastructure;

namespace GUI.WPF.Settings.Commands
{
    public class EditAccountCommand : ICommand
    {
        private EditPresenter _editPresenter;
        private AbstractAccount _account;

        public EditAccountCommand(EditPresenter editPresenter, AbstractAccount account)
        {
            _editPresenter = editPresenter;
            _account = account;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Starts with an empty handler, so raising it never needs a null check.
        /// </summary>
        public event EventHandler CanExecuteChanged = (sender, e) => { };

        public void Execute(object parameter)
        {
            _editPresenter.EditAccount(_account);
        }
    }
}
