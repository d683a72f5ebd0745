/*
 * Keeps a phone number, contact id and display name from when it was built. Each run copies them
 * into the call view model of the shared MainViewModel instance, so a popup menu entry can fill
 * the call view with one contact's details.
 */
using GUI.WPF.ViewModel;
using System;
using System.Windows.Input;

namespace GUI.WPF.Calls.Commands
{
    public class PopupMenuCommand : ICommand
    {
        string _phone;
        long _contactId;
        string _displayName;

        public PopupMenuCommand(string phone, long contactId, string displayName)
        {
            _phone = phone;
            _contactId = contactId;
            _displayName = displayName;
        }
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // If there is no call view model the command does nothing, and the parameter is
            // ignored either way.
            if (MainViewModel.Instance.CallViewModel != null)
            {
                MainViewModel.Instance.CallViewModel.PhoneNumber = _phone;
                MainViewModel.Instance.CallViewModel.ContactId = _contactId;
                MainViewModel.Instance.CallViewModel.DisplayName = _displayName;
            }
        }

        private void CanExecuteChangedHandler()
        {
            if (CanExecuteChanged != null)
                CanExecuteChanged(this, new EventArgs());
        }
    }
}
