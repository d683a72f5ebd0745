/*
 * Edits a profile's audio settings: five device combo boxes, four echo and noise checkboxes, and
 * two codec list boxes (enabled and available). Init must run first, because it sets
 * _profileManager and _currentAudioVideo, fills the controls through InitAudio and InitCodecs, and
 * then fills the profile combo. Save writes the control values into the profile whose name matches
 * the active profile, then writes the codec strings into _currentAudioVideo. The _isLoaded flag
 * blocks Save while combo boxes are being refilled. UpdateDevice, which is triggered by
 * SettingData.DeviceChanged, refills the device lists on the UI thread.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CommunicationProviders.Tools;
using VellaNix;
using GUI.WPF.Settings.Infrastructure;
using GUI.WPF.Settings.View;
using Locale;
using NLog;
using ElleLia.Common;
using ElleLia.Enums;
using GarviDex;
using GarviDex.Objects;
using SkyLock;
using Localization = Locale.Localization;

namespace GUI.WPF.Settings.View
{
    public partial class AudioView : UserControl
    {
        /// <summary>
        /// Placeholder put into any device combo box that is left without text after loading. Save
        /// skips a combo box showing it, so the profile keeps its previous device.
        /// </summary>
        private const string RNone = "None";

        /// <summary>
        /// Settings being edited. The constructor gives a fresh instance so it is not null before
        /// Init, Init and profile switches point it at the active profile's AudioVideo, and
        /// UpdateDevice replaces it with a clone.
        /// </summary>
        private TorbeLioAudioVideo _currentAudioVideo;
        /// <summary>
        /// False until InitAudio finishes and while UpdateDevice refills the combo boxes; while it
        /// is false, Save writes nothing.
        /// </summary>
        private bool _isLoaded;
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private TorbeLioManager _profileManager;

        private SettingData _settingData;

       
        public AudioView(SettingData settingData)
        {
            
            InitializeComponent();
            _settingData = settingData;
            // Device changes reported through the shared settings data reload this view's device
            // lists.
            _settingData.DeviceChanged += DeviceChanged;
            _currentAudioVideo = new TorbeLioAudioVideo();
        }

        /// <summary>
        /// Events that arrive while SettingData.AudioDevice is null are ignored.
        /// </summary>
        private void DeviceChanged(object sender, EventArgs e)
        {
            if (_settingData.AudioDevice != null)
            {
                UpdateDevice(_settingData.AudioDevice);
            }
        }


        public void Save()
        {
            if (!_isLoaded)
                return;
           

            // The profile is matched by ProfileName rather than by reference, and only the first
            // match is updated.
            for (int i = 0; i < _profileManager.Profiles.Count; i++)
            {
                if (_profileManager.Profiles[i].ProfileName.Equals(_profileManager.ActiveProfile.ProfileName))
                {
                    // Combo boxes still showing the placeholder leave the stored device unchanged.
                    if (hs_hw_speak.Text != RNone)
                        _profileManager.Profiles[i].AudioVideo.HeadsetSpeaker = hs_hw_speak.Text;
                    if (hs_hw_mic.Text != RNone)
                        _profileManager.Profiles[i].AudioVideo.HeadsetMicrophone = hs_hw_mic.Text;
                    if (sp_hw_speak.Text != RNone)
                        _profileManager.Profiles[i].AudioVideo.SpeakerphoneSpeaker = sp_hw_speak.Text;
                    if (sp_hw_mic.Text != RNone)
                        _profileManager.Profiles[i].AudioVideo.SpeakerphoneMicrophone = sp_hw_mic.Text;
                    if (hw_ring.Text != RNone)
                        _profileManager.Profiles[i].AudioVideo.RingerDevice = hw_ring.Text;
                    _profileManager.Profiles[i].AudioVideo.HeadsetEchoCancellation = (bool)au_hset_aec.IsChecked;
                    _profileManager.Profiles[i].AudioVideo.HeadsetBackgroundNoiseReduction = (bool)au_hset_nr.IsChecked;
                    _profileManager.Profiles[i].AudioVideo.SpeakerphoneEchoCancellation = (bool)au_sp_aec.IsChecked;
                    _profileManager.Profiles[i].AudioVideo.SpeakerphoneBackgroundNoiseReduction = (bool)au_sp_nr.IsChecked;
                    break;
                }
            }


            // Codec lists are saved after the device fields, and they go to _currentAudioVideo
            // rather than to Profiles[i].
            SaveAudioCodecs();
        }


        private void SaveAudioCodecs()
        {
            // Codec strings are written only when the SIP licence feature is allowed and a phone
            // object exists, which matches the condition under which InitCodecs fills the lists.
            if (!LicenseManager.IsAllowed(AllowedFeature.RSipObject) || TorbeLioManager.COM_Phone == null)
                return;
            // Each string is written only when it is non-empty, so an empty list keeps the value
            // stored before.
            if (!IsSelectedCodecsListEmpty())
            {
                if (!string.IsNullOrEmpty(GetEnabledCodecsAsString()))
                    _currentAudioVideo.EnabledCodecs = GetEnabledCodecsAsString();
                if (!string.IsNullOrEmpty(GetDisabledCodecsAsString()))
                    _currentAudioVideo.DisabledCodecs = GetDisabledCodecsAsString();
            }
        }

        private string GetDisabledCodecsAsString()
        {
            // The available list, formatted by CodecParser, is stored as the disabled codecs.
            return CodecParser.CreateStringCodecs(_lbCodecs.Items.Cast<string>());
        }

        private string GetEnabledCodecsAsString()
        {
            return CodecParser.CreateStringCodecs(_lbSelectedCodecs.Items.Cast<string>());
        }

        private bool IsSelectedCodecsListEmpty()
        {
            // True only when nothing is enabled but codecs are available. For example, 0 enabled
            // and 3 available gives true, while 0 and 0 gives false.
            return _lbSelectedCodecs.Items.Count == 0 && _lbCodecs.Items.Count > 0;
        }

        public void Init(TorbeLioManager profileManager)
        {
            // _currentAudioVideo must be set before InitAudio, which reads it. InitSelectProfile
            // comes last because setting SelectedIndex can raise SelectionChanged, and that
            // handler calls Save, which needs _profileManager and _isLoaded.
            _currentAudioVideo = profileManager.ActiveProfile.AudioVideo;
            _profileManager = profileManager;
            InitAudio();
            InitCodecs();
            InitSelectProfile();
        }

        private void InitSelectProfile()
        {
            cbProfiles.Items.Clear();
            int _pos = 0;
            int i = 0;
            // Finds the index of the active profile using Equals. For example, with profiles A, B
            // and C and B active, the index is 1; if none match, the first profile is selected.
            foreach (TorbeLio _profile in _profileManager.Profiles)
            {
                cbProfiles.Items.Add(_profile);
                if (_profile.Equals(_profileManager.ActiveProfile))
                {
                    _pos = i;
                }
                i ++;
            }
            cbProfiles.SelectedIndex = _pos;
        }

        private void InitCodecs()
        {
            
            _lbCodecs.Items.Clear();
            _lbSelectedCodecs.Items.Clear();
            // Without a phone object, the licence or a codec collection, both lists stay empty.
            if (TorbeLioManager.COM_Phone == null || !LicenseManager.IsAllowed(AllowedFeature.RSipObject) ||
                TorbeLioManager.COM_Phone.AudioCodecs == null)
                return;
            foreach (IAudioCodec _oCodec in TorbeLioManager.COM_Phone.AudioCodecs)
            {
                // When the profile has no stored enabled list, each codec's own Enable flag
                // decides which list it goes to.
                if (_currentAudioVideo.EnabledCodecs == null)
                {
                    if (_oCodec.Enable)
                        _lbSelectedCodecs.Items.Add(_oCodec.Name);
                    else
                        _lbCodecs.Items.Add(_oCodec.Name);
                }
                else
                    if (_currentAudioVideo.EnabledCodecs.Contains(_oCodec.Name))
                        _lbSelectedCodecs.Items.Add(_oCodec.Name);
                    else
                        _lbCodecs.Items.Add(_oCodec.Name);
                
            }

            // The available list gets the first selection if it has items; selecting an item
            // raises the handler that shows that codec's details.
            if (_lbCodecs.Items.Count > 0)
                _lbCodecs.SelectedIndex = 0;
            else
                if (_lbSelectedCodecs.Items.Count > 0)
                    _lbSelectedCodecs.SelectedIndex = 0;
        }

        private void InitAudio()
        {
            hw_ring.Items.Clear();

            hs_hw_speak.Items.Clear();
            hs_hw_mic.Items.Clear();

            sp_hw_speak.Items.Clear();
            sp_hw_mic.Items.Clear();


            // Lists are filled before selection, because CheckDeviceName sets Text and then tests
            // SelectedIndex against these items.
            FillAudioDevice();
            SelectCurentAudioDevice();

           

            // The placeholder is added as an item only to combo boxes left without text, so that
            // it can be shown and recognised by Save.
            if (string.IsNullOrEmpty(hs_hw_speak.Text))
            {
                hs_hw_speak.Items.Add(RNone);
                hs_hw_speak.Text = RNone;
            }

            if (string.IsNullOrEmpty(hw_ring.Text))
            {
                hw_ring.Items.Add(RNone);
                hw_ring.Text = RNone;
            }

            if (string.IsNullOrEmpty(sp_hw_speak.Text))
            {
                sp_hw_speak.Items.Add(RNone);
                sp_hw_speak.Text = RNone;
            }

            if (string.IsNullOrEmpty(sp_hw_mic.Text))
            {
                sp_hw_mic.Items.Add(RNone);
                sp_hw_mic.Text = RNone;
            }

            if (string.IsNullOrEmpty(hs_hw_mic.Text))
            {
                hs_hw_mic.Items.Add(RNone);
                hs_hw_mic.Text = RNone;
            }

            // Checkbox values are loaded whatever the licence allows; EnableControls only changes
            // whether they can be edited.
            EnableControls();

            au_hset_aec.IsChecked = _currentAudioVideo.HeadsetEchoCancellation;
            au_hset_nr.IsChecked = _currentAudioVideo.HeadsetBackgroundNoiseReduction;				
            au_sp_aec.IsChecked = _currentAudioVideo.SpeakerphoneEchoCancellation;
            au_sp_nr.IsChecked = _currentAudioVideo.SpeakerphoneBackgroundNoiseReduction;
           
            // Set last so that any Save triggered during the refill writes nothing.
            _isLoaded = true;
        }

        private void FillAudioDevice()
        {
            

            // Speaker devices feed three combo boxes (headset, ringer and speakerphone speaker),
            // and microphones feed two.
            foreach (string speakerDevice in AudioDevice.ListDevices(AudioDeviceType.Speaker))
            {
                hs_hw_speak.Items.Add(speakerDevice);
                hw_ring.Items.Add(speakerDevice);
                sp_hw_speak.Items.Add(speakerDevice);
            }

            foreach (string audioMicDevice in AudioDevice.ListDevices(AudioDeviceType.Microphone))
            {
                sp_hw_mic.Items.Add(audioMicDevice);
                hs_hw_mic.Items.Add(audioMicDevice);
            }
            
        }

        [FeatureId("SipObject")]
        private void EnableControls()
        {
            bool _isAllowed = LicenseManager.IsAllowed(AllowedFeature.RSipObject);
            au_hset_aec.IsEnabled = _isAllowed;
            au_hset_nr.IsEnabled = _isAllowed;
            au_sp_aec.IsEnabled = _isAllowed;
            au_sp_nr.IsEnabled = _isAllowed;
        }

        /// <summary>
        /// For each of the five slots, the stored name is replaced only when CheckDeviceName
        /// resolves it to a different non-empty name.
        /// </summary>
        private void SelectCurentAudioDevice()
        {
           
            string _deviceFullName = CheckDeviceName(hs_hw_speak, _currentAudioVideo.HeadsetSpeaker, AudioDeviceType.Speaker);
            if (!string.IsNullOrEmpty(_deviceFullName))
            {
                _currentAudioVideo.HeadsetSpeaker = _deviceFullName;
            }

            _deviceFullName = CheckDeviceName(hs_hw_mic, _currentAudioVideo.HeadsetMicrophone, AudioDeviceType.Microphone);
            if (!string.IsNullOrEmpty(_deviceFullName))
            {
                _currentAudioVideo.HeadsetMicrophone = _deviceFullName;
            }

            _deviceFullName = CheckDeviceName(sp_hw_speak, _currentAudioVideo.SpeakerphoneSpeaker, AudioDeviceType.Speaker);
            if (!string.IsNullOrEmpty(_deviceFullName))
            {
                _currentAudioVideo.SpeakerphoneSpeaker = _deviceFullName;
            }


            _deviceFullName = CheckDeviceName(sp_hw_mic, _currentAudioVideo.SpeakerphoneMicrophone, AudioDeviceType.Microphone);
            if (!string.IsNullOrEmpty(_deviceFullName))
            {
                _currentAudioVideo.SpeakerphoneMicrophone = _deviceFullName;
            }

            _deviceFullName = CheckDeviceName(hw_ring, _currentAudioVideo.RingerDevice, AudioDeviceType.Speaker);
            if (!string.IsNullOrEmpty(_deviceFullName))
            {
                _currentAudioVideo.RingerDevice = _deviceFullName;
            }
        }

        /// <summary>
        /// Setting Text on the ComboBox selects an item whose text matches it; SelectedIndex -1
        /// means no match. The method returns empty when the input is empty or when the name
        /// matched directly. Otherwise it returns the name from GetFullNameDevice, or the default
        /// device if that is empty, and shows it in the combo box so the caller can store it.
        /// </summary>
        private string CheckDeviceName(ComboBox comboBox, string deviceName, AudioDeviceType audioType)
        {
            if (string.IsNullOrEmpty(deviceName) || comboBox == null)
                return string.Empty;
            comboBox.Text = deviceName;
            string _deviceFullName = string.Empty;
            if (comboBox.SelectedIndex == -1)
            {
                _deviceFullName = AudioDevice.GetFullNameDevice(deviceName, audioType);
                if (!string.IsNullOrEmpty(_deviceFullName))
                    comboBox.Text = _deviceFullName;
                else
                {
                    _deviceFullName = AudioDevice.DefaultDevice(audioType);
                    comboBox.Text = _deviceFullName;
                }
            }
            return _deviceFullName;
        }

        /// <summary>
        /// Edits are saved into the outgoing profile before the new one becomes active. When the
        /// selected item is not a profile (for example while the list is cleared), the controls are
        /// simply reloaded from the current active profile.
        /// </summary>
        private void cbProfiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbProfiles.SelectedItem is TorbeLio)
            {
                Save();
                _profileManager.ActiveProfile = cbProfiles.SelectedItem as TorbeLio;
            }
            _currentAudioVideo = _profileManager.ActiveProfile.AudioVideo;
            InitAudio();
            InitCodecs();
        }

        #region Codec
        /// <summary>
        /// Showing a codec from one list clears the selection in the other. The clear raises that
        /// list's handler, which does nothing because its SelectedItem is then null.
        /// </summary>
        private void AllCodecsSelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            ChangeCodecSelection(_lbCodecs, _lbSelectedCodecs);
        }
        private void SelectedCodecsSelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
            ChangeCodecSelection(_lbSelectedCodecs, _lbCodecs);
        }

        private void ChangeCodecSelection(ListBox _selectedCodec, ListBox _otherCodec)
        {
            if (_selectedCodec.SelectedItem != null)
            {
                SetCodecInfo(FindCodecByName(_selectedCodec.SelectedItem.ToString()));
                if (_otherCodec.SelectedItem != null)
                    _otherCodec.SelectedItem = null;
            }
        }

        /// <summary>
        /// Метод ищет кодек по имени.
        /// </summary>
        /// <param name="strCodecName">Имя кодека.</param>
        /// <returns>Объект.</returns>
        private IAudioCodec FindCodecByName(string strCodecName)
        {
            // Names are compared case-insensitively through ToLower; the method returns null when
            // no codec matches.
            foreach (IAudioCodec _iCodec in TorbeLioManager.COM_Phone.AudioCodecs)
            {
                if (_iCodec.Name.ToLower() == strCodecName.ToLower())
                {
                    return _iCodec;
                }
            }
            return null;
        }

        /// <summary>
        /// Метод устанавливает данные о кодеке в форму
        /// </summary>
        /// <param name="fromCodec">Кодек, информацию о котором нужно показать.</param>
        private void SetCodecInfo(IAudioCodec fromCodec)
        {
            _lNameValue.Text = fromCodec.Name;
            _lBitrangeRangeValue.Text = String.Format(RBitrateRangeFormat, fromCodec.MinBandwidth, fromCodec.MaxBandwidth);
            // A sampling rate above 8000 is labelled wide band. For example, 16000 gives
            // WideBandValue, while 8000 gives NarrowBandValue.
            _lFidelityValue.Text = String.Format(RFidelityFormat, fromCodec.SamplingRate, (fromCodec.SamplingRate > 8000 ? WideBandValue : NarrowBandValue));
            // PESQ is scaled by 10 and capped at 45. For example, 4.2 gives 42, and 4.7 gives 47,
            // which is capped to 45.
            _pbBestQuality.Value = Convert.ToInt32(fromCodec.PESQ * 10) >= 45 ? 45 : Convert.ToInt32(fromCodec.PESQ * 10);
        }

        private void AddCodecsClick(object sender, EventArgs e)
        {
        if (_lbCodecs.SelectedIndex == -1)
                return;
            string _codecName = _lbCodecs.SelectedItem.ToString();
            try
            {
                // The selection moves to a neighbour before RemoveAt so the list keeps a selected
                // item. For example, with 3 items and index 2 selected, the selection moves to
                // index 1 and item 2 is removed.
                int _selected = _lbCodecs.SelectedIndex;
                if (_selected < _lbCodecs.Items.Count - 1)
                {
                    _lbCodecs.SelectedIndex = _selected + 1;
                }
                else
                {
                    if (_selected > 0)
                    {
                        _lbCodecs.SelectedIndex = _selected - 1;
                    }
                    else
                    {
                        // When this was the only available codec, the list is emptied and
                        // DisabledCodecs is cleared directly; the method returns without calling
                        // Save.
                        _lbCodecs.Items.Clear();
                        _lbSelectedCodecs.Items.Add(_codecName);
                        _currentAudioVideo.DisabledCodecs = string.Empty;
                        return;
                    }
                }
                _lbCodecs.Items.RemoveAt(_selected);
                _lbSelectedCodecs.Items.Add(_codecName);
                // Save persists both the device fields and the codec strings after each move.
                Save();
            }
            catch (Exception _exc)
            {
                _logger.Log(LogLevel.Error, _exc);
            }
        }

        private void RemoveCodecsClick(object sender, EventArgs e)
        {
            if (_lbSelectedCodecs.SelectedIndex == -1)
                return;
            string _codecName = _lbSelectedCodecs.SelectedItem.ToString();
            try
            {
                int _selected = _lbSelectedCodecs.SelectedIndex;
                // At least one codec must stay enabled, so removing the last one only shows a
                // message.
                if (_lbSelectedCodecs.Items.Count == 1)
                {
                    MessageBox.Show(Localization.GetString(RCodecCountMsg), string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                _lbSelectedCodecs.Items.RemoveAt(_selected);
                _lbCodecs.Items.Add(_codecName);
                Save();
            }
            catch (Exception _exc)
            {
                _logger.Log(LogLevel.Error, _exc);
            }
        }

        #endregion

        public void UpdateDevice(TorbeLioAudioVideo audioVideoDevices)
        {
            Action _action = 
                () =>
                {
                    // A clone is stored so that later edits do not change the caller's object.
                    // Unlike InitAudio, this refill does not add placeholders or reset checkboxes
                    // or codecs.
                    _currentAudioVideo = ObjectCopier.Clone(audioVideoDevices);
                    _isLoaded = false;
                    hw_ring.Items.Clear();

                    hs_hw_speak.Items.Clear();
                    hs_hw_mic.Items.Clear();

                    sp_hw_speak.Items.Clear();
                    sp_hw_mic.Items.Clear();
                    FillAudioDevice();
                    SelectCurentAudioDevice();
                    _isLoaded = true;
                };
            // The refill runs on the UI thread, either directly or through WindowsInvoker.
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(_action);
            }
            else
            {
                _action();
            }
        }

        /// <summary>
        /// Public access to the "nothing enabled but codecs available" check, so callers can test
        /// it before saving.
        /// </summary>
        public bool SelectedCodecsListIsEmpty()
        {
            return IsSelectedCodecsListEmpty();
        }
    }
}
