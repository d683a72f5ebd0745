/*
 * Settings page for instant messaging. Init(profileManager) takes the profile's messaging-window
 * and app settings objects, builds a font chooser over the profile, and fills the controls from
 * them. Save writes the control values back into those same objects and tells the font chooser to
 * save. Save does nothing until Init has finished, which _isLoaded tracks. Two combo boxes map to
 * integer settings through each item's Tag, and a play/stop toggle previews the incoming-message
 * sound.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Text.RegularExpressions;
using GUI.WPF.Settings.ViewModel;
using Locale;
using Microsoft.Win32;
using GarviDex;
using GarviDex.Objects;
using Xceed.Wpf.Toolkit;
using Localization = Locale.Localization;

namespace GUI.WPF.Settings.View
{
    /// <summary>
    ///     Interaction logic for IMView.xaml
    /// </summary>
    public partial class IMView
    {
        /// <summary>
        /// Bounds for the history message count control, applied in the constructor: 0 to 100
        /// inclusive.
        /// </summary>
        private const int MinImMessage = 0;
        private const int MaxImMessage = 100;

        /// <summary>
        /// True only after Init has filled every control, so Save cannot push blank control values
        /// into the profile.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Starts as a fresh instance and is replaced by the profile's own object in
        /// Init(profileManager).
        /// </summary>
        private TorbeLioMessagingWindow _currentMessagingWindow;
        private readonly Regex _imRegular;

        private readonly ToolTip _imToolTip;
        private readonly string _imToolTipMessage;
        private TorbeLioApp _currentApp;
        private IMFontsChooser _fontTurner;

        public IMView()
        {
            // Matches one or two digits only: "7" and "42" match, "100" and "" do not.
            _imRegular = new Regex("^[0-9]{1,2}$", RegexOptions.IgnoreCase);
            _imToolTip = new ToolTip();
            _imToolTipMessage = Localization.GetString("IncorrectIMSaveHistory");
            InitializeComponent();

            _tbNumberHistoryMsgs.Minimum = MinImMessage;
            _tbNumberHistoryMsgs.Maximum = MaxImMessage;

            // Gives Save and Init a non-null object before a profile is supplied;
            // Init(profileManager) swaps it out.
            _currentMessagingWindow = new TorbeLioMessagingWindow();
        }

        public void Save()
        {
            // Before Init runs, _currentApp and _fontTurner are still null and the controls hold
            // no profile data, so saving is skipped.
            if (!_isLoaded)
                return;

            _currentMessagingWindow._displayname = _tbYourDisplayname.Text;
            _currentMessagingWindow._showNames = _cbShowNames.IsChecked.Value;
            _currentMessagingWindow._messagesFromNewLine = _cbMsgsFromNewLine.IsChecked.Value;
            _currentMessagingWindow._showHistory = _cbShowRecentMsgs.IsChecked.Value;
            // The history count is stored as the control's text, not as a number.
            _currentMessagingWindow._numberRecentMessages = _tbNumberHistoryMsgs.Text;
            _currentApp.PlaySoundIncomingMessage = uiIncomingMessageSound.IsChecked.Value;
            _currentApp.IncomingMessageSoundPath = uiImSoundFileName.Text;
            // The saved value is the selected item's Tag as an integer, the same key
            // InitSecureChatAction matches on when reloading, so the choice round-trips.
            _currentApp.SecureChatSaveAction = Convert.ToInt32(((ComboBoxItem)UISecureChatSaveHistoryActionList.SelectedItem).Tag);
            _currentApp.SecureChatSaveType = Convert.ToInt32(((ComboBoxItem)UISecureChatSaveTypeList.SelectedItem).Tag);
            _currentApp.ActivatePopupNotifyPinnedContacts = _cbActivePinContactPopup.IsChecked.Value;

            // Font settings are saved by the chooser that was built over the same profile in Init.
            _fontTurner.Save();

            // An empty timeout box keeps the previously stored timeout instead of overwriting it.
            if (!string.IsNullOrEmpty(uiImSecureChatTimeout.Text))
            {
                _currentApp.UiImSecureChatTimeout = Convert.ToInt32(uiImSecureChatTimeout.Text);
            }
        }

        /// <summary>
        /// Must be called before Save has any effect; it binds all later reads and writes to this
        /// profile's objects.
        /// </summary>
        public void Init(TorbeLioManager profileManager)
        {
            _currentMessagingWindow = profileManager.MessagingWindow;
            _currentApp = profileManager.App;
            _fontTurner = new IMFontsChooser(profileManager);
            Init();
        }

        private void Init()
        {
            // Cleared while the controls are being filled, so a Save during this window is
            // ignored.
            _isLoaded = false;

            _tbYourDisplayname.Text = _currentMessagingWindow._displayname;
            _cbShowNames.IsChecked = _currentMessagingWindow._showNames;
            _cbMsgsFromNewLine.IsChecked = _currentMessagingWindow._messagesFromNewLine;
            _cbShowRecentMsgs.IsChecked = _currentMessagingWindow._showHistory;
            _tbNumberHistoryMsgs.Text = _currentMessagingWindow._numberRecentMessages;
            uiIncomingMessageSound.IsChecked = _currentApp.PlaySoundIncomingMessage;
            _cbActivePinContactPopup.IsChecked = _currentApp.ActivatePopupNotifyPinnedContacts;
            // A stored path whose file no longer exists is shown as empty, so the next Save also
            // stores an empty path.
            uiImSoundFileName.Text = File.Exists(_currentApp.IncomingMessageSoundPath)
                ? _currentApp.IncomingMessageSoundPath
                : string.Empty;
            uiImSecureChatTimeout.Text = _currentApp.UiImSecureChatTimeout.ToString();
            InitSecureChatAction();
            InitSecureChatType();

            InitSecureChatType();
            InitFontSettings();

            _isLoaded = true;
        }

        private void InitFontSettings()
        {
            // The font tab binds directly to the chooser, so its edits land in the chooser until
            // _fontTurner.Save runs.
            _tabFonts.DataContext = _fontTurner;
        }

        private void InitSecureChatAction()
        {
            // Finds the item whose Tag equals the stored value; for a stored value of 2, the item
            // tagged "2" is selected.
            var selectedItem = UISecureChatSaveHistoryActionList.Items.Cast<ComboBoxItem>()
                .Where(item => Convert.ToInt32(item.Tag) == _currentApp.SecureChatSaveAction)
                .FirstOrDefault();

            // With no matching Tag, the combo box keeps whatever selection it already had.
            if (selectedItem != null)
                UISecureChatSaveHistoryActionList.SelectedIndex = UISecureChatSaveHistoryActionList.Items.IndexOf(selectedItem);
        }

        private void InitSecureChatType()
        {
            var selectedItem = UISecureChatSaveTypeList.Items.Cast<ComboBoxItem>()
               .Where(item => Convert.ToInt32(item.Tag) == _currentApp.SecureChatSaveType)
               .FirstOrDefault();

            if (selectedItem != null)
                UISecureChatSaveTypeList.SelectedIndex = UISecureChatSaveTypeList.Items.IndexOf(selectedItem);
        }

        private int ConvertTextInNumber(string text)
        {
            int result;
            // Returns -1 for text that is not an integer: "12" gives 12, "abc" gives -1.
            return !int.TryParse(text, out result) ? -1 : result;
        }

        #region Incoming Message Sound logic

        /// <summary>
        /// Determines if whether we're current playing a ring tone or not.
        /// </summary>
        private bool _playing;

        /// <summary>
        /// Allows a user to 'play' the sound files used for incoming IM alerts.
        /// </summary>
        /// <remarks>Since pausing and stopping a Wave file are essentially the same things within NAudio, we're doing a little bit of location hopping to
        /// just show a "Play" image unless we're actively playing a sound right now.</remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Paly_Click(object sender, RoutedEventArgs e)
        {
            // Starts playback only when nothing is playing and the path names an existing file,
            // then flips the button to its Stop image.
            if (!_playing && !string.IsNullOrEmpty(uiImSoundFileName.Text) && File.Exists(uiImSoundFileName.Text))
            {
                CommunicationProviders.Rington.RingtonManager.PlayTestTune(uiImSoundFileName.Text, true);
                ChangeTestButtonAvailability(false);
                _playing = true;
            }
            else
            {
                // Reached when a sound is playing or when no valid file is set; either way it
                // stops and resets the button to Play.
                CommunicationProviders.Rington.RingtonManager.StopTestTune();
                ChangeTestButtonAvailability(true);
                _playing = false;
            }
        }

        /// <summary>
        /// Only one of the two images is visible at a time: true shows Play, false shows Stop.
        /// </summary>
        private void ChangeTestButtonAvailability(bool enable)
        {
            // Show the "Play" image, hide the "Stop" image
            if (enable)
            {
                UIPlay.Visibility = Visibility.Visible;
                UIStop.Visibility = Visibility.Collapsed;
            }
            else // Hide the "Play" image, show the "Stop" image
            {
                UIPlay.Visibility = Visibility.Collapsed;
                UIStop.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Allows a user to select their own IM alert sound.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Localization.GetString("IncomingMessageSoundFileFilter");
            // ShowDialog returns a nullable bool; Value is true only when the user confirmed a
            // file.
            if (openFileDialog.ShowDialog().Value)
            {
                // A chosen file replaces the current path only if the ringtone manager can play
                // it; otherwise the old path stays.
                if (CommunicationProviders.Rington.RingtonManager.TestTune(openFileDialog.FileName))
                {
                    uiImSoundFileName.Text = openFileDialog.FileName;
                }
                else
                {
                    var warning = Localization.GetString("IncomingMessageSoundBadTypeText");
                    System.Windows.MessageBox.Show(warning,
                        string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }
        #endregion

        /// <summary>
        /// The preview text colour is read from the picker's current SelectedColor rather than from
        /// the event arguments.
        /// </summary>
        private void SetExampleIncomingMessageColor(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            var brush = new SolidColorBrush(UIcpIncomingFontColor.SelectedColor);
UItbExampleIncomingFontColor.Foreground = brush;
        }

        /// <summary>
        /// Same as the incoming preview, for the outgoing message colour picker.
        /// </summary>
        private void SetExampleOutgoingMessageColor(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            Brush brush = new SolidColorBrush(UIcpOutgoingFontColor.SelectedColor);
            UItbExampleOutgoingFontColor.Foreground = brush;
        }
    }
}
