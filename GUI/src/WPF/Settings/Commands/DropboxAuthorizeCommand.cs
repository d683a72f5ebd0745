/*
 * Runs the Dropbox OAuth procedure in a new authorization window when the network and the internet
 * are both reported available. It writes the resulting token, secret and user name into the
 * supplied IAuthModel. A null result clears all three fields to empty strings, so a cancelled or
 * failed authorization also erases credentials stored earlier. Without connectivity, a localized
 * error box is shown and the model is left untouched.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.Settings.Model;
using GUI.WPF.Settings.View;
using PelnoTro.SocialMedia.Dropbox;
using Locale;
using ElleLia.NetStatus;
using Localization = Locale.Localization;

namespace GUI.WPF.Settings.Commands
{
    [Obfuscation(Exclude = true)]
    class DropboxAuthorizeCommand : ICommand
    {
        #region Variable

        private IAuthModel _authMode;

        #endregion

        #region Constructor
        public DropboxAuthorizeCommand(IAuthModel authMode)
        {
            _authMode = authMode;
        }
        #endregion

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            // Both flags must be true; if either is false, execution stops here before any window
            // is created.
            if (!(NetworkStatus.Instance.IsAvailable && NetworkStatus.Instance.IsInternetAvailable))
            {
                this.ShowMsgUnableToStartAuth();
                return;
            }

            DropboxAuthorizeWindow wnd = new DropboxAuthorizeWindow();
            // Exceptions from the OAuth procedure are not caught here; only a null result leads to
            // the clearing branch.
            ElleLia.SocialMedia.AccessToken _result = DropboxManager.Instance.RunOAuthProcedure(wnd);

            if (_result != null)
            {
                _authMode.Token = _result.Token;
                _authMode.SecretToken = _result.TokenSecret;
                _authMode.UserName = _result.UserName;
            }
            else
            {
                _authMode.Token = String.Empty;
                _authMode.SecretToken = String.Empty;
                _authMode.UserName = String.Empty;
            }
        }

        #endregion

        #region Implementation
        private void ShowMsgUnableToStartAuth()
        {
            MessageBox.Show(Localization.GetString("SMApi_AccessArePermitted"), string.Empty,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
        }

       
        /// <summary>
        /// Sets only the token and leaves the secret and user name as they were.
        /// </summary>
        void OnAuthenticationComplete(ElleLia.SocialMedia.AccessToken token)
        {
            _authMode.Token = token.Token;
        }

        private void CanExecuteChangedHandler()
        {
            // CanExecuteChanged starts as an empty delegate, so raising it is harmless when nobody
            // has subscribed.
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
