using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using Locale;
using ElleLia.Common;
using ElleLia.SocialMedia.GPlus;
using mshtml;

namespace GUI.WPF.Settings.View;

/// <summary>
/// Interaction logic for GoogleAuthorizeWindow.xaml
/// </summary>
public partial class GoogleAuthorizeWindow : IGoogleAuthDialog
{
    private static readonly Regex _codeRegex = new(@"\bOK code=(?<code>\d+)\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);
    
    public GoogleAuthorizeWindow()
    {
        InitializeComponent();
    }
    
    public Uri AuthUri { get; set; }

    public string PinCode { get; private set; }

    public void StartDialog()
    {
        ShowDialog();
    }

    public bool Success => _isSuccess;

    private bool _isSuccess;

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        uiWebBrowser.Navigate(new Uri("about:blank"));
        InitializeStyle();
        // Start the process of getting user auth from the Google Api
        uiWebBrowser.Navigate(new Uri(AuthUri.AbsoluteUri));
    }

    // Do some IE/HTML specific formatting/styling
    private void InitializeStyle()
    {
        if (uiWebBrowser.Document is IHTMLDocument2 doc2)
        {
            doc2.bgColor = "#000"; // sets the IE background color
        }
    }

    private void Navigated(object sender, NavigationEventArgs e)
    {
        // If you do not click OK but close the webbrowser with the X the NOT OK will be bypassed.
        // Got code?
        if (uiWebBrowser.Document is IHTMLDocument2 doc2)
        {
            var match = _codeRegex.Match(doc2.title);
            if (match.Success)
            {
                var group = match.Groups["code"];
                PinCode = group.Value;

                _isSuccess = true;

                Close();
            }
        }
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void uiWebBrowser_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        e.Handled = KeyPressedChecker.CombinationForbidden(e.Key);
    }
}
