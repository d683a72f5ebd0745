/*
 * Hosts an embedded browser that walks the user through an OAuth sign-in run by the assigned
 * IOAuthAuthenticator. On load, the window asks the authenticator for a start URL and navigates to
 * it. After each completed page load, the page markup is checked for a PIN; a found PIN fills the
 * PIN box and, through its text-changed handler, enables the Accept button bound to
 * AcceptButtonIsEnabled. Accept exchanges the PIN for an access token and a user name, hands both
 * to OnAuthenticationComplete subscribers, and closes; a failure offers a restart of the flow.
 * Authenticator must be set before the window is shown.
 */
namespace GUI.WPF.Settings.View
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Navigation;
    using global::Locale;
    using mshtml;
    using NLog;
    using ElleLia.Common;
    using ElleLia.SocialMedia;
    using Localization = global::Locale.Localization;

    /// <summary>
    ///     Interaction logic for OAuthWindow.xaml
    /// </summary>
    public partial class OAuthWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// This script is injected into each loaded page; because the handler returns true, the
        /// page's script errors are not reported by the browser control.
        /// </summary>
        private const string DisableScriptError = @"function noError() { return true; } window.onerror = noError;";

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Starts as an empty delegate so Accept_Click can invoke it without a null check, even
        /// when nothing has subscribed.
        /// </summary>
        private Action<AccessToken, string> _onAuthenticationComplete = delegate { };

        private bool _acceptButtonIsEnabled;
        public event Action<AccessToken, string> OnAuthenticationComplete
        {
            add { _onAuthenticationComplete += value; }
            remove { _onAuthenticationComplete -= value; }
        }

        private IOAuthAuthenticator _authenticator;

        public IOAuthAuthenticator Authenticator
        {
            get
            {
                return _authenticator;
            }

            set
            {
                _authenticator = value;
            }
        }

        /// <summary>
        /// Uses the same empty-delegate pattern as the completion event, so OnPropertyChanged can
        /// raise it without a null check.
        /// </summary>
        private PropertyChangedEventHandler _emptyPropertyChanged = delegate { };

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _emptyPropertyChanged += value; }
            remove { _emptyPropertyChanged -= value; }
        }

        public bool AcceptButtonIsEnabled
        {
            get
            {
                return _acceptButtonIsEnabled;
            }

            // The private setter raises PropertyChanged, so the XAML binding on the Accept button
            // picks up each change.
            private set
            {
                _acceptButtonIsEnabled = value;
                this.OnPropertyChanged(nameof(AcceptButtonIsEnabled));
            }
        }

        private void OnPropertyChanged(string property)
        {
            _emptyPropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        public OAuthWindow()
        {
            this._onAuthenticationComplete = delegate { };
            this.AcceptButtonIsEnabled = false;

            this.InitializeComponent();
            // Bindings in the XAML resolve against this window itself, which is why it implements
            // INotifyPropertyChanged.
            this.DataContext = this;
        }

        /// <summary>
        /// Runs after every page load in the flow, not only the first one.
        /// </summary>
        private void WebBrowser_LoadCompleted(object sender, NavigationEventArgs e)
        {
            IHTMLDocument2 htmlDoc = this.uiWebBrowser.Document as IHTMLDocument2;
            if (htmlDoc != null)
            {
                if (htmlDoc.body != null)
                {
                    IHTMLScriptElement script = (IHTMLScriptElement)htmlDoc.createElement("script");
                    script.type = "text/javascript";
                    script.text = DisableScriptError;
                    ((IHTMLDOMNode)htmlDoc.body).appendChild((IHTMLDOMNode)script);
                    // The authenticator searches the page markup for a PIN; a null or empty result
                    // leaves the box untouched, so a PIN the user typed is kept.
                    string pin = this.Authenticator.CheckPin(htmlDoc.body.innerHTML);
                    if (!string.IsNullOrEmpty(pin))
                    {
                        // Setting Text fires TxtPinBoxTextChangedEventHandler, which enables the
                        // Accept button.
                        this.uiTxtPinBox.Text = pin;
                    }
                }
                return;
            }
        }

        private void InitiateStyle()
        {
            IHTMLDocument2 htmlDoc = this.uiWebBrowser.Document as IHTMLDocument2;
            if (htmlDoc != null)
            {
                htmlDoc.bgColor = "#F2F4F5";
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Authenticator has to be assigned before the window is shown; otherwise loading fails
            // here.
            if (this.Authenticator == null)
            {
                throw new InvalidOperationException("No authenticator found");
            }
            this.StartAuthentication();
        }

        /// <summary>
        /// Accept_Click also calls this to restart the flow with a fresh URL after a failed PIN
        /// exchange.
        /// </summary>
        private void StartAuthentication()
        {
            try
            {
                Uri url = this.Authenticator.StartAuthentication();
                this.uiWebBrowser.Navigate(url);
            }
            catch (Exception exception)
            {
                // If the link cannot be built or opened, the failure is logged, the user is told,
                // and the window closes.
                RLogger.Log(LogLevel.Error, exception);
                MessageBox.Show(Localization.GetString("cant_create_authentication_link"), string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
        }

        private void Accept_Click(object sender, RoutedEventArgs e)
        {
            AccessToken accessToken = null;
            // Whitespace around a pasted PIN is trimmed, and a blank box stops here before the
            // authenticator is called.
            string pin = this.uiTxtPinBox.Text.Trim();
            if (string.IsNullOrEmpty(pin))
            {
                MessageBox.Show(Localization.GetString("input_pin"), string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            try
            {
                this.Cursor = Cursors.Wait;
                // The PIN is exchanged for a token first, and that token is then needed for the
                // user-name lookup; subscribers receive both together.
                accessToken = this.Authenticator.FinishAuthentication(pin);
                string userName = this.Authenticator.GetUserName(accessToken);

                this._onAuthenticationComplete(accessToken, userName);

            }
            catch (Exception ex)
            {
                // Cleared so the finally block does not close the window again; the token would
                // still be set here if a subscriber threw after the exchange succeeded.
                accessToken = null;
                string errMgs = string.Empty;
                // For example, an inner exception with the message "Invalid PIN" yields "Invalid
                // PIN. " followed by the localized try-again prompt; without an inner exception,
                // the generic localized text is used instead.
                errMgs = ex.InnerException != null ? ex.InnerException.Message : Localization.GetString("exception_error");
                errMgs = $"{errMgs}. ";
                errMgs += Localization.GetString("try_again_abort");
                // Yes restarts at a new authorization URL; No closes the window without raising
                // the completion event.
                if (MessageBox.Show(errMgs, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.Yes)
                {
                    this.StartAuthentication();
                }
                else
                {
                    this.Close();
                }

                RLogger.Log(LogLevel.Error, ex);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
                // The box is emptied on every path, so after a retry the user must enter or
                // receive the new PIN.
                this.uiTxtPinBox.Clear();
                // Only a successful exchange closes the window here; the failure paths have
                // already closed or restarted in the catch block.
                if (accessToken != null)
                {
                    this.Close();
                }
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        private void TxtPinBoxTextChangedEventHandler(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Any edit enables Accept, including one that empties the box; the empty case is
            // caught by the check in Accept_Click.
            this.AcceptButtonIsEnabled = true;
        }

        private void uiWebBrowser_Navigated(object sender, NavigationEventArgs e)
        {
        }

        private void uiWebBrowser_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // When the checker returns true, the key is marked handled and never reaches the
            // browser.
            e.Handled = KeyPressedChecker.CombinationForbidden(e.Key);
        }
    }
}
