/*
 * View model for asking a Skype buddy to be added. It adds an editable request message and a label
 * to the base buddy data, and it passes itself to the command bound as SendAddCommand.
 */
using System.Windows.Input;
using CommunicationProviders;
using CommunicationProviders.Providers;
using CommunicationProviders.Providers.Skype;
using GUI.WPF.SkypeAuth.ViewModel;
using Locale;
using ElleLia;

namespace GUI.SkypeAuth
{
    public class SkypeSendAuthModel : SkypeViewModel
    {
        private ICommand _sendAdd;

        public ICommand SendAddCommand
        {
            get { return _sendAdd; }
            private set { _sendAdd = value; }
        }

        /// <summary>
        /// Own account name as passed in by the caller; it is only used in the default request
        /// message.
        /// </summary>
        string _myLogin;
        string _userMessage;

        SkypeAuthorizeBuddy _result;

        public SkypeAuthorizeBuddy Result
        {
            get { return _result; }
            set { _result = value; }
        }
        

        public string Message
        {
            // Until a message is set, the text is rebuilt on each read from a localized template,
            // with the buddy's name as {0} and the own account name as {1}. Setting null brings
            // the template back.
            get { return _userMessage ?? string.Format(Localization.GetString("UI_MES_REQUEST_ADD"), _login, _myLogin); }
            set { _userMessage = value; }
        }

        public string LabelText
        {
            get { return string.Format(Localization.GetString("UI_ADD_TO_CL"), _login); }
        }

        public SkypeSendAuthModel(SkypeBuddy buddy, string accountName)
            : base(buddy)
        {
            _myLogin = accountName;

            SendAddCommand = new GUI.WPF.SkypeAuth.Commands.AddResultCommand(this);
        }
    }
}
