/*
 * Save command for an account editor. CanExecute mirrors the presenter's IsValid, and the
 * presenter's ValideChanged is re-raised as CanExecuteChanged so bound buttons refresh. Executing
 * tries to apply the edits: on failure the error message is shown and the window stays open; on
 * success the window closes and the account is enabled. Dispose detaches the handler that the
 * constructor attached to the presenter.
 */
using System;
using System.Windows.Input;
using System.Windows;
using GUI.WPF.Settings.Interface;
using GUI.WPF.Settings.ViewModel.Accounts;
using GUI.WPF.Settings.Enums;

namespace GUI.WPF.Settings.Commands
{
    public class SaveCommandAccountCommand : ICommand, IDisposable
    {
        private IPresenterEdit _editPresenter;
        private AbstractAccount _account;

        public SaveCommandAccountCommand(IPresenterEdit editPresenter, AbstractAccount account)
        {
            _account = account;
            _editPresenter = editPresenter;
            // Paired with the unsubscription in Dispose; until Dispose runs, the presenter holds a
            // reference to this command.
            _editPresenter.ValideChanged += AccountEdit_ValideChanged;
        }

        /// <summary>
        /// Валидность изменилась
        /// </summary>
        private void AccountEdit_ValideChanged(object sender, EventArgs e)
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }

        public bool CanExecute(object parameter)
        {
            return _editPresenter.IsValid;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            string errMsg;
            // TryApply returns the reason for a failure through errMsg, and that message is shown
            // as is.
            if (!_editPresenter.TryApply(out errMsg))
            {
                _editPresenter.WindowsController.ShowMessage(errMsg);
                return;
            }
            //Закрывает окно
            _editPresenter.WindowsController.Close();
            // IsEnabled is set only after a successful apply, so a rejected edit leaves the
            // account's enabled state unchanged.
            _account.IsEnabled = true;
        }

        public void Dispose()
        {
            _editPresenter.ValideChanged -= AccountEdit_ValideChanged;
        }
    }
}
