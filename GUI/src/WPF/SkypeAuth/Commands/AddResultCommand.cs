/*
 * WPF command that turns the model's Message and Buddy into a SkypeAuthorizeBuddy stored as the
 * model's Result; it is always enabled and ignores its parameter.
 */
using System;
using System.Windows.Input;
using GUI.SkypeAuth;
using CommunicationProviders.Providers.Skype;

namespace GUI.WPF.SkypeAuth.Commands
{
    internal class AddResultCommand : ICommand
    {
        private SkypeSendAuthModel _model;
        public AddResultCommand(SkypeSendAuthModel model)
        {
            _model = model;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            // With no Buddy set, Execute does nothing and any earlier Result stays in place.
            if (_model.Buddy != null)
            {
                _model.Result = new SkypeAuthorizeBuddy(_model.Message, _model.Buddy);
            }
        }
    }
}
