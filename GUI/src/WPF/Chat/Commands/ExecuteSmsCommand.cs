/*
 * Wraps one prepared communication request as a WPF command that passes it to the chat
 * controller's SendSMS handler when run; the command is always enabled and never raises
 * CanExecuteChanged.
 */
using System;
using System.Windows.Input;
using ContactListControls.Actions;

namespace GUI.WPF.Chat.Commands
{
    public class ExecuteSmsCommand : ICommand
    {
        #region Public events

        public event EventHandler CanExecuteChanged = (sender, e) => { };

        #endregion

        #region Public methods

        public ExecuteSmsCommand(EventRequestOfCommunicationArgs request)
        {
            _request = request;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // Both checks guard the call: with no handler attached or no request supplied,
            // executing does nothing.
            if (ChatController.Instance.SendSMS != null && _request != null)
            {
                ChatController.Instance.SendSMS(this, _request);
            }
        }
        #endregion

        #region Private fields

        private EventRequestOfCommunicationArgs _request;

        #endregion
    }
}
