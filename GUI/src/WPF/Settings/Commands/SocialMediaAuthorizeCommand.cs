/*
 * Runs an OAuth sign-in in a modal OAuthWindow driven by the supplied authenticator, then copies
 * the user id, token, secret and user name it returns into the IAuthModel. Like the Google
 * command, it shows a localized error and stops when the network or internet is unavailable. With
 * a null authenticator it does nothing after that check. With a null model the completion result
 * is dropped.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.Settings.Model;
using GUI.WPF.Settings.View;
using Locale;
using ElleLia.NetStatus;
using ElleLia.SocialMedia;
using Localization = Locale.Localization;

namespace GUI.WPF.Settings.Commands
{
    public class SocialMediaAuthorizeCommand : ICommand
    {
        private IOAuthAuthenticator _ioAuthenticator;
        private IAuthModel _model;

        public SocialMediaAuthorizeCommand(IOAuthAuthenticator ioAuthenticator, IAuthModel model)
        {
            _ioAuthenticator = ioAuthenticator;
            _model = model;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            if (!NetworkStatus.Instance.IsAvailable || !NetworkStatus.Instance.IsInternetAvailable)
            {
                ShowMsgUnableToStartAuth();
                return;
            }


            // A null authenticator makes the command a no-op, with no window shown and no message.
            if (_ioAuthenticator != null)
            {
                OAuthWindow view = new OAuthWindow();
                view.Authenticator = _ioAuthenticator;

                // The handler is attached only for the modal session and detached once ShowDialog
                // returns, so a completion raised after that cannot write to the model.
                view.OnAuthenticationComplete += OnAuthenticationComplete;
                view.ShowDialog();
                view.OnAuthenticationComplete -= OnAuthenticationComplete;
            }
        }

        private void ShowMsgUnableToStartAuth()
        {
            MessageBox.Show(Localization.GetString(AppString.MessageUnableToStartAuthString), string.Empty,
                MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        private void OnAuthenticationComplete(ElleLia.SocialMedia.AccessToken token, string username)
        {
            // All four fields are written together from one completion, so the model does not mix
            // values from different sign-ins.
            if (_model != null)
            {
                _model.UserId = token.Id;
                _model.Token = token.Token;
                _model.SecretToken = token.TokenSecret;
                _model.UserName = username;
            }
        }

        private void CanExecuteChangedHandler()
        {
            if (CanExecuteChanged != null)
                CanExecuteChanged(this, new EventArgs());
        }
    }
}
