/*
 * Feeds a key press into a CallsViewModel. The key text goes to the DTMF string while DTMF is
 * enabled, or else to the phone number. InputDTMF always receives the last key.
 */
using System;
using System.Windows.Input;

using GUI.WPF.Calls.ViewModel;

namespace GUI.WPF.Calls.Commands
{

    public class SendDTMFCommand : ICommand
    {
        private CallsViewModel _viewModel;
        public SendDTMFCommand(CallsViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            var parameterStr = parameter as string;
            // With DTMF "12" enabled, "5" gives "125"; with DTMF disabled, PhoneNumber "12"
            // becomes "125". A non-string parameter becomes null and takes the else branch. It
            // appends nothing and sets InputDTMF to null.
            if (!string.IsNullOrEmpty(parameterStr) && _viewModel.DTMFIsEnable)
            {
                _viewModel.DTMF += parameterStr;
                _viewModel.InputDTMF = parameterStr;
            }
            else
            {
                _viewModel.PhoneNumber += parameterStr;
                _viewModel.InputDTMF = parameterStr;
            }

        }

        private void CanExecuteChangedHandler()
        {
            if (CanExecuteChanged != null)
                CanExecuteChanged(this, new EventArgs());
        }
    }
}
