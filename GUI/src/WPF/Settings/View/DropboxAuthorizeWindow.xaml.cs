using System;
using System.Windows;
using System.Windows.Navigation;
using PelnoTro.SocialMedia.Dropbox;

namespace GUI.WPF.Settings.View
{
    /// <summary>
    /// Shows the Dropbox authorisation page. The user allows the access there and presses Done,
    /// or the page itself goes on to the callback that carries the authorised oauth_token.
    /// </summary>
    public partial class DropboxAuthorizeWindow : IDropboxAuthDialog
    {
        public DropboxAuthorizeWindow()
        {
            InitializeComponent();
        }

        public Uri AuthUri { get; set; }

        public bool Success { get; private set; }

        public void StartDialog()
        {
            ShowDialog();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            uiWebBrowser.Navigate(AuthUri);
        }

        private void Navigated(object sender, NavigationEventArgs e)
        {
            var uri = e.Uri;
            if (uri != null && AuthUri != null && uri.Host != AuthUri.Host && uri.Query.Contains("oauth_token="))
            {
                Success = true;
                Close();
            }
        }

        private void DoneButton_Click(object sender, RoutedEventArgs e)
        {
            Success = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
