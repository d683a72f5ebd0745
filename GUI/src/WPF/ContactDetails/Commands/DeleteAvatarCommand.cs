/*
 * WPF command that forwards Execute to ContactDetailsViewModel.DeleteAvatar. Its enabled state
 * follows a bool passed as the command parameter and is stored between calls.
 */
using System;
using System.Windows.Input;
using GUI.WPF.ContactDetails.ViewModel;

namespace GUI.WPF.ContactDetails.Commands
{
    public class DeleteAvatarCommand : ICommand
    {
        private ContactDetailsViewModel _viewModel;
        private bool _enable;

        public DeleteAvatarCommand(ContactDetailsViewModel viewModel)
        {
            _enable = true;
            _viewModel = viewModel;
        }
        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            try
            {
                // A null or non-bool parameter throws here and is swallowed, so the last stored
                // state is returned. For example, true then null yields true.
                bool enable = (Boolean)parameter;
                if (enable != _enable)
                {
                    _enable = enable;
                    // Raising this makes WPF call CanExecute again; that call sees the same value
                    // and does not raise it again, so the requery stops.
                    CanExecuteChanged(this, new EventArgs());
                }
            }
            catch
            {
            }
            return _enable;
        }

        public event EventHandler CanExecuteChanged = (s, e) => { };
        public void Execute(object parameter)
        {
            _viewModel.DeleteAvatar();
        }

        #endregion
    }
}
