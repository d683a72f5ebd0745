using System;
using System.Windows.Input;
using ContactListControls.Actions;
using ElleLia.Enums;

namespace GUI.WPF.Chat.Commands
{
    /// <summary>
    /// Calls the chosen number of a chat's contact: SIP and Skype buddies through their own call, other numbers as a phone call.
    /// </summary>
    public class ExecuteCallCommand : ICommand
    {
        public event EventHandler CanExecuteChanged = (sender, e) => { };

        public ExecuteCallCommand(EventRequestOfCommunicationArgs request)
        {
            _request = request;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            if (_request == null)
            {
                return;
            }

            EventRequestOfCommunicationHandler call;
            switch (_request.BuddyType)
            {
                case BuddyType.SIP:
                    call = ChatController.Instance.MakeSipCall;
                    break;
                case BuddyType.SKYPE:
                    call = ChatController.Instance.MakeSkypeCall;
                    break;
                default:
                    call = ChatController.Instance.MakePhoneCall;
                    break;
            }

            if (call != null)
            {
                call(this, _request);
            }
        }

        private readonly EventRequestOfCommunicationArgs _request;
    }
}
