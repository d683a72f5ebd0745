/*
 * Command bound to one account; executing it asks AccountController to remove that account, and it
 * is enabled only while the account reports IsDeletable.
 */
using System;
using System.Windows.Input;
using GUI.WPF.Settings.ViewModel.Accounts;
using GUI.WPF.Settings.Infrastructure;

namespace GUI.WPF.Settings.Commands
{
    public class DeleteAccountCommand : ICommand
    {
        private AccountController _controller;
        private AbstractAccount _account;

        public DeleteAccountCommand(AbstractAccount account, AccountController controller)
        {
            _account = account;
            _controller = controller;
        }

        public bool CanExecute(object parameter)
        {
            // Read each time WPF queries the command, so the answer follows the account's current
            // IsDeletable value.
            return _account.IsDeletable;
        }

        public event EventHandler CanExecuteChanged = (sender, e) => { };

        public void Execute(object parameter)
        {
            _controller.RemoveAccount(_account);
        }
    }
}
