/*
 * Runs an OAuth sign-in through GPlusManager and writes the resulting token into the IAuthModel
 * given to the constructor. Before starting, it checks NetworkStatus, and if the network or
 * internet is unavailable it shows a localized error box and stops. A null or empty result is
 * stored as an empty string, which overwrites any token the model held before.
 */
using GUI.WPF.Settings.Model;
using GUI.WPF.Settings.View;
using GUI.WPF.Settings.ViewModel.Accounts;
using Locale;
using ElleLia.NetStatus;
using System;
using System.Windows;
using System.Windows.Input;
using Localization = Locale.Localization;

namespace GUI.WPF.Settings.Commands
{
    public class GoogleAuthorizeCommand : ICommand
    {
        private IAuthModel _authMode;

        public GoogleAuthorizeCommand(IAuthModel authMode)
        {
            _authMode = authMode;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // Both flags must be true; if either is false the command stops before any window is
            // created.
            if (!NetworkStatus.Instance.IsAvailable || !NetworkStatus.Instance.IsInternetAvailable)
            {
                ShowMsgUnableToStartAuth();
                return;
            }

            GoogleAuthorizeWindow view = new GoogleAuthorizeWindow();
            // The call returns the token string directly, so the model is updated only after the
            // procedure has returned.
            string token = PelnoTro.SocialMedia.GPlus.GPlusManager.Instance.RunOAuthProcedure(view);
            if (!string.IsNullOrEmpty(token))
            {
                _authMode.Token = token;
            }
            else
            {
                _authMode.Token = string.Empty;
            }
        }

        private void ShowMsgUnableToStartAuth()
        {
            MessageBox.Show(Localization.GetString(AppString.MessageUnableToStartAuthString), string.Empty,
                MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        private void OnAuthenticationComplete(ElleLia.SocialMedia.AccessToken token)
        {
            // Copies only the Token field of the access token; no id, secret or user name reaches
            // the model here.
            _authMode.Token = token.Token;
        }

        private void CanExecuteChangedHandler()
        {
            if (CanExecuteChanged != null)
                CanExecuteChanged(this, new EventArgs());
        }
    }
}
