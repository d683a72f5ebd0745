/*
 * View model for an incoming authorization request. It reuses the base buddy display data and
 * exposes one command that sends authorization, with an empty message, to the same buddy.
 */
using System.Windows.Input;
using CommunicationProviders.Providers.Skype;
using GUI.WPF.SkypeAuth.ViewModel;
using Locale;

namespace GUI.SkypeAuth
{
    public class SkypeIncomingAuthModel : SkypeViewModel
    {
        private ICommand _sendAuthCommand;

        public ICommand SendAuthCommand
        {
            get { return _sendAuthCommand; }
            set { _sendAuthCommand = value; }
        }
 

        public SkypeIncomingAuthModel(SkypeBuddy buddy) : base(buddy)
        {
            SendAuthCommand = new GUI.WPF.SkypeAuth.Commands.SendAuthCommand(buddy);
        }
    }
}
