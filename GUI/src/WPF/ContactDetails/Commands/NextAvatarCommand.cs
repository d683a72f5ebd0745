/*
 * WPF command that forwards Execute to ContactDetailsViewModel.NextAvatar. CanExecute always
 * returns true. CanExecuteChanged starts with an empty handler, so raising it needs no null check,
 * but this class never raises it.
 */
using System;
using System.Windows.Input;
using GUI.WPF.ContactDetails.ViewModel;

namespace GUI.WPF.ContactDetails.Commands
{
    public class NextAvatarCommand : ICommand
    {
        private ContactDetailsViewModel _viewModel;

        public NextAvatarCommand(ContactDetailsViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged = (sender, e) => { };
        public void Execute(object parameter)
        {
            _viewModel.NextAvatar();
        }

        #endregion
    }
}
