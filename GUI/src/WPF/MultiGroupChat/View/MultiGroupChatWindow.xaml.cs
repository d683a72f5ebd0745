/*
 * Drives the group chat window: shortcuts in the message box, renaming of the conference, links
 * clicked in the embedded browser, and updates when the language changes. Closing normally only
 * hides the window. Because _onlyHideWindow is set back to true after every Closing, a caller must
 * set OnlyHideWindow to false just before each close that should really end the window. The
 * sending text box and the web browser are captured from their own events into fields, which
 * OnClosed later uses to detach handlers and dispose the browser. For renaming, the old name is
 * kept in _tmpNameDiscussion when the box gets focus; Return, Escape or loss of focus then write
 * either the new name or the kept one back to the box and to the group chat controller.
 */
using Localization = Locale.Localization;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GUI.WPF.Chat;
using GUI.WPF.MultiGroupChat.ViewModel;
using Locale;
using NLog;
using SaveWindowPosition;
using static ElleLia.Common.KeyPressedChecker;

namespace GUI.WPF.MultiGroupChat.View
{
    /// <summary>
    /// Interaction logic for MultiGroupChatWindow.xaml
    /// </summary>
    public partial class MultiGroupChatWindow : INotifyPropertyChanged
    {
        private readonly Logger Rlogger;

        private TextBoxExtension _sendingTextBox;

        /// <summary>
        /// When true, a close request hides the window instead of closing it.
        /// </summary>
        private bool _onlyHideWindow;
        /// <summary>
        /// Set in WebBrowser_Loaded and stays null until the browser has loaded.
        /// </summary>
        private WebBrowser _bowser;

        public bool OnlyHideWindow
        {
            set { _onlyHideWindow = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Conference name as it was when the name box got focus or Return was pressed. It is
        /// restored on Escape, on a declined change or on empty input.
        /// </summary>
        private string _tmpNameDiscussion;

        /// <summary>
        /// Raised again through PropertyChanged on a language change, so the default name follows
        /// the current language.
        /// </summary>
        public string ConferenceChat
        {
            get { return Localization.GetString("DefaultConferenceChatName"); }
        }


        public MultiGroupChatWindow()
        {
            InitializeComponent();
            // Removed again in OnClosed, since a handler left on this static event keeps the
            // window reachable.
            Localization.LanguageChanged += LanguageChanged;
            Rlogger = LogManager.GetCurrentClassLogger();
            _onlyHideWindow = true;

            var saver =
                new WindowSizePositionSaver(this, "MultiGroupChatWindowPosition", SaverOption.Both);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private void LanguageChanged(object sender, EventArgs e)
        {
            ChatLocalization.Instance.UpdateText();
            var viewModel = DataContext as MultiGroupChatViewModel;
            var item = viewModel.SelectedItem;
            if (item != null)
            {
                item.UpdateText();
            }
            OnPropertyChanged("ConferenceChat");
        }

        private void WebBrowser_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // about:blank is allowed to load. Every other navigation is cancelled and, for http,
            // https or mailto, opened in the default handler instead; launch errors are only
            // logged.
            if ("about:blank".Equals(e.Uri.ToString(), StringComparison.CurrentCultureIgnoreCase)) return;
            e.Cancel = true;
            try
            {
                if (IsWebLink(e.Uri)) System.Diagnostics.Process.Start(e.Uri.ToString());
            }
            catch (Exception exeption)
            {
                Rlogger.Log(LogLevel.Error, exeption);
            }
        }

        /// <summary>
        /// Same scheme check as OpenLinkCommand, applied to links clicked inside the browser.
        /// </summary>
        private static bool IsWebLink(Uri uri)
        {
            return uri != null && uri.IsAbsoluteUri &&
                   (uri.Scheme == Uri.UriSchemeHttp ||
                    uri.Scheme == Uri.UriSchemeHttps ||
                    uri.Scheme == Uri.UriSchemeMailto);
        }

        /// <summary>
        /// A click opens the button's context menu, anchored to the button.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            if (button != null && button.ContextMenu != null)
            {
                button.ContextMenu.PlacementTarget = button;
                button.ContextMenu.IsOpen = true;
            }
        }

        private void UITabControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var textbox = e.OriginalSource as TextBox;
            if (textbox == null)
            {
                // ignore shortcuts if source is not textbox. Eg.: for WebBrowser 
                return;
            }

            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                // This shortcut is for inserting a new line inside the sending message.
                
                if (e.Key == Key.Return)
                {
                    // Example: with text "ab" and the caret at 1, the text becomes "a", a newline,
                    // then "b", and the caret moves to 3, just after the two-character Windows
                    // newline.
                    var caretIndex = textbox.CaretIndex;
                    textbox.Text = textbox.Text.Insert(caretIndex, Environment.NewLine);
                    textbox.CaretIndex = caretIndex + Environment.NewLine.Length;
                    e.Handled = true;
                    return;
                }
            }

            // A plain Return sends the selected tab's message. It is marked handled even when no
            // tab is selected, so the text box never receives the line break.
            if (e.Key == Key.Return)
            {
                // This shortcut is for sending.

                var viewModel = DataContext as MultiGroupChatViewModel;
                var item = viewModel.SelectedItem;
                if (item != null)
                {
                    item.SendCommand.Execute(null);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// The flag is reset whatever happens, so OnlyHideWindow = false allows exactly one real
        /// close.
        /// </summary>
        private void WindowClosing(object sender, CancelEventArgs e)
        {
            if (_onlyHideWindow)
            {
                e.Cancel = true;
                Hide();
            }

            OnlyHideWindow = true;
        }



        private void TextBoxExtensionOnLoaded(object sender, RoutedEventArgs e)
        {
            // Both this handler and the visibility handler record the sender, so the field follows
            // whichever sending box was loaded or shown last.
            _sendingTextBox = sender as TextBoxExtension;

            SetFocusSendingTextBox();
        }

        private void OnSendingButtonClick(object sender, RoutedEventArgs e)
        {
            SetFocusSendingTextBox();
        }

        private void TextBoxExtensionOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to visible counts; hiding the box leaves the field and focus
            // unchanged.
            if ((bool)e.NewValue)
            {
                _sendingTextBox = sender as TextBoxExtension;

                SetFocusSendingTextBox();
            }
        }

        private void SetFocusSendingTextBox()
        {
            if (_sendingTextBox != null)
            {
                _sendingTextBox.Focus();
            }
        }

        private void TextBox_ConferenceName_KeyUp(object sender, KeyEventArgs e)
        {
            // Return makes the typed text the kept name and sends it to the controller, while
            // Escape restores the name kept at focus. Both then mark the selected chat item as
            // keyboard-focused.
            if (e.Key == Key.Return)
            {
                KeepDiscussionName(sender);
                SetDiscussionName(sender, _tmpNameDiscussion);
                ((MultiGroupChatViewModel)DataContext).SelectedItem.IsKeyboardFocus = true;
            }
            if (e.Key == Key.Escape)
            {
                SetDiscussionName(sender, _tmpNameDiscussion);
                ((MultiGroupChatViewModel)DataContext).SelectedItem.IsKeyboardFocus = true;
            }
        }

        private void TextBoxExtension_LostFocus(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            ((MultiGroupChatViewModel) DataContext).SelectedItem.IsKeyboardFocus = false;
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click anywhere in the window marks the selected chat item as keyboard-focused.
            var model = DataContext as MultiGroupChatViewModel;
            if (model != null && model.SelectedItem != null)
            {
                var selecteditem = model.SelectedItem;
                selecteditem.IsKeyboardFocus = true;
            }
        }

        private void TextBox_ConferenceName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Asks for confirmation only when the text differs from the kept name; Yes applies the
            // new text, and any other answer restores the kept name. After Return or Escape the
            // text already equals the kept name, so no prompt appears.
            var conferenceName = ((TextBox)sender).Text;
            var message = string.Format("{0} {1}",
                Localization.GetString("AreYouSureWantToChangeConferenceName"),
                Localization.GetString("DefaultConferenceChatName"));
            if (conferenceName != _tmpNameDiscussion &&
                MessageBox.Show(message, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question,
                    MessageBoxResult.Yes) == MessageBoxResult.Yes)
            {
                SetDiscussionName(sender, conferenceName);
            }
            else
            {
                SetDiscussionName(sender, _tmpNameDiscussion);
            }
            ((MultiGroupChatViewModel)DataContext).SelectedItem.IsKeyboardFocus = false;
        }

        private void TextBox_ConferenceName_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Selecting all lets typing replace the whole name, and the current text becomes the
            // fallback name.
            var textBox = (TextBox)sender;
            textBox.SelectAll();
            KeepDiscussionName(sender);
        }

        private void SetDiscussionName(object sender, string name)
        {
            // Null or empty input falls back to the kept name.
            if (string.IsNullOrEmpty(name))
            {
                name = _tmpNameDiscussion;
            }
            ((TextBox)sender).Text = name;
            // The name is applied to both the text box and the group chat controller.
            ChatController.Instance.GChatController.ChangeNameMultiGruopChat(name);
        }

        private void KeepDiscussionName(object sender)
        {
            _tmpNameDiscussion = ((TextBox)sender).Text;
        }

        private void SaveConversationButtonClick(object sender, RoutedEventArgs e)
        {
            var saveBtn = sender as Button;
            saveBtn.Background = new System.Windows.Media.SolidColorBrush();
        }

        /// <summary>
        /// Detaches handlers from the static language event, the captured controls and the window
        /// itself, then disposes the browser. A text box or browser that never loaded is skipped
        /// because its field is still null.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            Localization.LanguageChanged -= LanguageChanged;

            UITabControl.PreviewKeyDown -= UITabControl_PreviewKeyDown;
            if (_sendingTextBox != null)
            {
                _sendingTextBox.Loaded -= TextBoxExtensionOnLoaded;
                _sendingTextBox.IsVisibleChanged -= TextBoxExtensionOnIsVisibleChanged;
            }

            MouseLeftButtonDown -= Window_MouseLeftButtonDown;
            Closing -= WindowClosing;

            if (_bowser != null)
            {
                _bowser.Loaded     -= WebBrowser_Loaded;
                _bowser.Navigating -= WebBrowser_Navigating;
                _bowser.PreviewKeyDown -= WebBrowser_PreviewKeyDown;
                _bowser.Dispose();
            }
        }

        private void ChangeCursorOnSplitterMouseEnter(object sender, MouseEventArgs e)
        {
            // SizeNS is the up-and-down resize cursor, matching a horizontal splitter.
            Cursor = Cursors.SizeNS;
        }

        private void ChangeCursorOnSplitterMouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void WebBrowser_Loaded(object sender, RoutedEventArgs e)
        {
            _bowser = sender as WebBrowser;
        }

        private void WebBrowser_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which CombinationForbidden returns true are swallowed before the browser
            // receives them.
            e.Handled = CombinationForbidden(e.Key);
        }
    }
}
