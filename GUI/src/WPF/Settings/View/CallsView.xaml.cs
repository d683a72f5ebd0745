/*
 * Loads call settings from a profile manager's app and dial-logic objects into the controls, and
 * writes them back on Save. Init(profileManager) must run before Save, because Save does nothing
 * until the private Init has finished filling the controls. The QoS combo boxes map to TOS values.
 * The country code text box and the country combo box keep each other in sync through a shared
 * flag. The two ringtone test buttons share one playing flag, so only one test tune plays at a
 * time.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO;
using ElleLia.Common;
using RingtonLib = CommunicationProviders.Rington;
using Locale;
using Microsoft.Win32;
using SkyLock;
using GarviDex;
using GarviDex.Objects;
using Localization = Locale.Localization;

namespace GUI.WPF.Settings.View
{
    /// <summary>
    /// Interaction logic for CallsView.xaml
    /// </summary>
    public partial class CallsView : UserControl
    {
        /// <summary>
        /// App settings the controls are loaded from and saved to; a blank instance until
        /// Init(profileManager) swaps in the manager's own.
        /// </summary>
        private TorbeLioApp _currentApp;
        /// <summary>
        /// False while Init fills the controls and true afterwards; Save checks it so it never
        /// writes back controls that were never loaded.
        /// </summary>
        private bool _isLoaded;

        /// <summary>
        /// Shared by both test buttons: true while a tune started by either one is playing, so the
        /// next click on either button stops it.
        /// </summary>
        private bool _playing;

        /// <summary>
        /// Dial rules that Save writes to the registry; replaced by the profile manager's DialLogic
        /// in Init.
        /// </summary>
        private TorbeLioDialLogic _currentDialLogic;

        public CallsView()
        {
            InitializeComponent();
            // Defaults keep both fields non-null until Init(profileManager) replaces them.
            _currentApp = new TorbeLioApp();
            _currentDialLogic = new TorbeLioDialLogic();
            // SelectedValue becomes the item's PhoneCode, and both CountryCodeTextChanged and
            // cbCountryNames_SelectionChanged treat it as a phone code string.
            cbCountryNames.DisplayMemberPath = "CountryName";
            cbCountryNames.SelectedValuePath = "PhoneCode";
            cbCountryNames.ItemsSource = CountryPhoneCodesUtils.CountryPhoneCodeCollection;
        }

        public void Save()
        {
            if (!_isLoaded)
                return;

            // Indices 0 to 4 are stored as the TOS value itself, while index 5 is Custom and takes
            // the up-down's number, falling back to 5 when the box is empty; e.g. Custom with 46
            // saves 46, and Custom with nothing saves 5.
            _currentApp.AudioTOS = _cbxAudioQoS.SelectedIndex == 5
                ? (nupdAudioTos != null && nupdAudioTos.Value.HasValue ? nupdAudioTos.Value.Value : _cbxAudioQoS.SelectedIndex)
                : _cbxAudioQoS.SelectedIndex;

            // Same mapping as the audio value above.
            _currentApp.SignalTOS = _cbxSignalQoS.SelectedIndex == 5
                                        ? (nupdSignalTos.Value.HasValue ? nupdSignalTos.Value.Value : _cbxSignalQoS.SelectedIndex)
                                        : _cbxSignalQoS.SelectedIndex;

            _currentApp.ShowNotesWindowOnCallStart = uiShowNotesWindow.IsChecked.Value;
            _currentApp.CallsWindowNoPopUps = uiCallsWindowNoPopUps.IsChecked.Value;
            _currentApp.DialingRingtonPath = uiDialingFileName.Text;
            _currentApp.IncomingRingtonPath = uiIncomingFileName.Text;

            _currentDialLogic.AddCountryCode = cbDialRuleA.IsChecked.Value;
            _currentDialLogic.AddCityCode = cbDialRuleB.IsChecked.Value;
            // An empty digit box is saved as 0.
            _currentDialLogic.ADigits = tbDialRuleADigits.Value.HasValue ? tbDialRuleADigits.Value.Value : 0;
            _currentDialLogic.BDigits = tbDialRuleBDigits.Value.HasValue ? tbDialRuleBDigits.Value.Value : 0;
            _currentDialLogic.CityCode = tbCityCode.Text;
            _currentDialLogic.CountryCode = tbCountryCode.Text;
            _currentDialLogic.SuppressMultiplePhones = cbSuppressMultiplePhones.IsChecked.Value;
            // Persists the dial rules once all their fields are set; the app values above are only
            // assigned to the profile object here.
            _currentDialLogic.SaveToRegistery();
        }

        private void Init()
        {
            // Save stays a no-op until the last line of this method.
            _isLoaded = false;

            uiShowNotesWindow.IsChecked = _currentApp.ShowNotesWindowOnCallStart;
            uiCallsWindowNoPopUps.IsChecked = _currentApp.CallsWindowNoPopUps;
            uiIncomingFileName.Text = _currentApp.IncomingRingtonPath;
            uiDialingFileName.Text = _currentApp.DialingRingtonPath;

            // Stored values above 5 are not an index, so they select Custom (index 5) and show the
            // number in the up-down; e.g. 46 gives Custom plus 46, while 3 just selects index 3.
            if (_currentApp.AudioTOS > 5)
            {
                _cbxAudioQoS.SelectedIndex = 5;
                nupdAudioTos.Text = _currentApp.AudioTOS.ToString();
            }
            else
            {
                _cbxAudioQoS.SelectedIndex = _currentApp.AudioTOS;
            }


            if (_currentApp.SignalTOS > 5)
            {
                _cbxSignalQoS.SelectedIndex = 5;
                nupdSignalTos.Text = _currentApp.SignalTOS.ToString();
            }
            else
            {
                _cbxSignalQoS.SelectedIndex = _currentApp.SignalTOS;
            }

            SetQoSEnabled();

            cbDialRuleA.IsChecked = _currentDialLogic.AddCountryCode;
            cbDialRuleB.IsChecked = _currentDialLogic.AddCityCode;
            cbSuppressMultiplePhones.IsChecked = _currentDialLogic.SuppressMultiplePhones;
            tbDialRuleADigits.Text = _currentDialLogic.ADigits.ToString();
            tbDialRuleBDigits.Text = _currentDialLogic.BDigits.ToString();
            tbCityCode.Text = _currentDialLogic.CityCode;
            tbCountryCode.Text = _currentDialLogic.CountryCode;

            // Called explicitly because the TextChanged handler skips the lookup while the
            // combo-selection flag is set, so the combo box matches the loaded code either way.
            CountryCodeTextChanged();

            _isLoaded = true;
        }

        /// <summary>
        /// Enables or disables the whole QoS grid, with both combo boxes and up-downs, according to
        /// the license check for this feature.
        /// </summary>
        [FeatureIdAttribute("DefineTheQoSForSIP")]
        private void SetQoSEnabled()
        {
            var enableControls = LicenseManager.IsAllowed(AllowedFeature.RDefineTheQoSForSIP);

            _bpQoS.IsEnabled = enableControls;
        }

        /// <summary>
        /// Entry point for loading: takes the manager's App and DialLogic so that Save later writes
        /// into those objects, then fills the controls.
        /// </summary>
        public void Init(TorbeLioManager profileManager)
        {
            _currentApp = profileManager.App;
            _currentDialLogic = profileManager.DialLogic;

            Init();
        }

        /// <summary>
        /// Compares the country code text with each entry's PhoneCode as an exact string and
        /// selects the first match. With no match, such as empty text or an unknown code, the last
        /// entry in the collection is selected instead.
        /// </summary>
        private void CountryCodeTextChanged()
        {
            bool _isCountryCode = true;

            foreach (CountryPhoneCode str in CountryPhoneCodesUtils.CountryPhoneCodeCollection)
            {
                if (tbCountryCode.Text == str.PhoneCode)
                {
                    cbCountryNames.SelectedValue = str.PhoneCode;
                    _isCountryCode = false;
                    break;
                }
            }

            if (_isCountryCode)
            {
                cbCountryNames.SelectedIndex = CountryPhoneCodesUtils.CountryPhoneCodeCollection.Count - 1;
            }
        }

        private void _cbxAudioQoS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The up-down is editable only while Custom (index 5) is chosen.
            nupdAudioTos.IsEnabled = _cbxAudioQoS.SelectedIndex == 5;
        }

        private void _cbxSignalQoS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            nupdSignalTos.IsEnabled = _cbxSignalQoS.SelectedIndex == 5;
        }

        /// <summary>
        /// Starts the incoming tune only when nothing is playing and the path names an existing
        /// file, then swaps to the stop icon and disables the dialing test button. Any other click,
        /// including one with an empty or missing path, stops the test tune and restores both
        /// buttons.
        /// </summary>
        private void uiTestIncoming_Click(object sender, RoutedEventArgs e)
        {
            if (!_playing && !string.IsNullOrEmpty(uiIncomingFileName.Text) && File.Exists(uiIncomingFileName.Text))
            {
                RingtonLib.RingtonManager.PlayTestTune(uiIncomingFileName.Text, true);

                ChangeTestButtonAvailabilityIncoming(false);
                LockTestButton(uiTestDialing, true);
                _playing = true;
            }
            else
            {
                RingtonLib.RingtonManager.StopTestTune();

                ChangeTestButtonAvailabilityIncoming(true);
                LockTestButton(uiTestDialing, false);
                _playing = false;
            }
        }

        /// <summary>
        /// True shows the play icon and hides the stop icon; false does the reverse.
        /// </summary>
        private void ChangeTestButtonAvailabilityIncoming(bool enable)
        {
            if (enable)
            {
                UIPlayIncomming.Visibility = Visibility.Visible;
                UIStopIncomming.Visibility = Visibility.Collapsed;
            }
            else
            {
                UIPlayIncomming.Visibility = Visibility.Collapsed;
                UIStopIncomming.Visibility = Visibility.Visible;
            }
        }

        private void LockTestButton(Button button, bool lockbutton)
        {
            if (lockbutton)
            {
                button.IsEnabled = false;
            }
            else
            {
                button.IsEnabled = true;
            }
        }

        /// <summary>
        /// Mirrors uiTestIncoming_Click for the dialing tune, locking the incoming test button
        /// while it plays.
        /// </summary>
        private void uiTestDialing_Click(object sender, RoutedEventArgs e)
        {
            if (!_playing && !string.IsNullOrEmpty(uiDialingFileName.Text) && File.Exists(uiDialingFileName.Text))
            {
                RingtonLib.RingtonManager.PlayTestTune(uiDialingFileName.Text, true);

                ChangeTestButtonAvailabilityDialing(false);
                LockTestButton(uiTestIncoming, true);
                _playing = true;
            }
            else
            {
                RingtonLib.RingtonManager.StopTestTune();

                ChangeTestButtonAvailabilityDialing(true);
                LockTestButton(uiTestIncoming, false);

                _playing = false;
            }
        }

        private void ChangeTestButtonAvailabilityDialing(bool enable)
        {
            if (enable)
            {
                UIPlayDialing.Visibility = Visibility.Visible;
                UIStopDialing.Visibility = Visibility.Collapsed;
            }
            else
            {
                UIPlayDialing.Visibility = Visibility.Collapsed;
                UIStopDialing.Visibility = Visibility.Visible;
            }
        }

        private void uiIncomingSelect_Click(object sender, RoutedEventArgs e)
        {
            SelectFile(uiIncomingFileName);
        }

        private void uiDialingSelect_Click(object sender, RoutedEventArgs e)
        {
            SelectFile(uiDialingFileName);
        }

        /// <summary>
        /// Opens a file dialog filtered by the localized audio filter. The chosen file goes into
        /// the text box only if TestTune accepts it; otherwise a localized warning is shown and the
        /// box keeps its old path. Cancelling changes nothing.
        /// </summary>
        private void SelectFile(TextBox textBox)
        {
            var openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = Localization.GetString("TalkSettingsDialPlanSelectAudioFilter");
            if ((bool)openFileDialog.ShowDialog())
            {
                if (RingtonLib.RingtonManager.TestTune(openFileDialog.FileName))
                {
                    textBox.Text = openFileDialog.FileName;
                }
                else
                {
                    var msg = Localization.GetString("TalkSettingsDialPlanSelectAudioFilterError");
                    MessageBox.Show(msg, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        /// <summary>
        /// Set after a combo selection so that TextChanged stops mapping the code back to the
        /// combo; a key press in the country code box clears it again.
        /// </summary>
        private bool _cbCountryNamesSelected;
        private void cbCountryNames_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cbCountryName = cbCountryNames.SelectedValue as string;

            if (!string.IsNullOrEmpty(cbCountryName))
            {
                // Setting the text raises TextChanged before the flag below is set.
                tbCountryCode.Text = cbCountryName;
            }
            _cbCountryNamesSelected = true;
        }

        private void tbCountryCode_TextChanged(object sender, TextChangedEventArgs e)
        {

            // Skipped while the flag from a combo selection is set, until a key press in this box
            // clears it.
            if (!_cbCountryNamesSelected)
            {
                CountryCodeTextChanged();               
            }
        }

        /// <summary>
        /// Runs before the typed text changes, so the lookup in tbCountryCode_TextChanged applies
        /// to typed input.
        /// </summary>
        private void tbCountryCode_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            _cbCountryNamesSelected = false;
        }
    }
}
