/*
 * Command that sends authorization to a single buddy with an empty message. Unlike the list
 * commands, it holds no entry and removes nothing afterwards.
 */
using System;
using System.Windows.Input;
using CommunicationProviders.Providers.Skype;

namespace GUI.WPF.SkypeAuth.Commands
{
    public class SendAuthCommand : ICommand
    {
        private SkypeBuddy _buddy;

        public SendAuthCommand(SkypeBuddy buddy)
        {
            _buddy = buddy;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            // With a null buddy, execution does nothing.
            if (_buddy != null)
            {
                _buddy.SendAuthorize(string.Empty);
            }
        }
    }
}
