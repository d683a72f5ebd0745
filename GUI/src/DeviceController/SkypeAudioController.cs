/*
 * Routes audio device, volume and microphone autogain settings from the active profile and
 * application settings to the Skype provider. The constructor and RefreshDevice both call
 * ApplySettings. It copies the five device names from the profile and sends the speaker and
 * microphone pair for the current mode, and it sets _devicesConfigured only when a profile exists
 * and the provider is connected. Public setters wait on that flag, and the volume helpers check
 * the connection again on every call. Mute state lives only in fields of this class.
 */
using CommunicationProviders;
using CommunicationProviders.Providers.Skype;
using VellaNix;
using GUI.Properties;
using NLog;
using ElleLia.Enums;
using GarviDex;
using System;

namespace GUI.DeviceController
{
    class SkypeAudioController : IAudioController
    {
        #region [Private Members]

        #region [Private members]

        #region [Properties]

        /// <summary>
        /// Skype Controller
        /// </summary>
        private readonly SkypeProvider _skypeProvider;

        /// <summary>
        /// Save Active Profile
        /// </summary>
        private TorbeLioManager _audioProfiller;

        /// <summary>
        /// Headset Microphone
        /// </summary>
        private string _headsetMicrophone;

        /// <summary>
        /// Headset Speaker
        /// </summary>
        private string _headsetSpeaker;

        /// <summary>
        /// speakerphone Microphone
        /// </summary>
        private string _speakerphoneMicrophone;

        /// <summary>
        /// speakerphone Speaker
        /// </summary>
        private string _speakerphoneSpeaker;

        /// <summary>
        /// Ringer
        /// </summary>
        private string _ringer;

        /// <summary>
        /// Microphone mute
        /// </summary>
        private bool _microphoneMute;

        /// <summary>
        /// Speaker mute
        /// </summary>
        private bool _speakerMute;

        /// <summary>
        /// Devices Configured
        /// </summary>
        private bool _devicesConfigured;

        #endregion

        #region [Contructor/destructor]

        /// <summary>
        /// Logger
        /// </summary>
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        #endregion

        #endregion

        #region [Static Methods]

        #endregion
        
        #endregion

        #region [Public Members]

        #region [Public Methods]

        /// <summary>
        /// Devices Configured
        /// </summary>
        public bool DeviceConfigure { get { return _devicesConfigured; } }

        /// <summary>
        /// SkypeAudioController Constructor
        /// </summary>
        /// <param name="audioProfiler">Skype Controller</param>
        public SkypeAudioController(TorbeLioManager audioProfiler)
        {
            // The provider is read outside the try; any failure while applying is logged and
            // leaves _devicesConfigured false.
            _skypeProvider = ProviderFactory.Skype;
            try
            {
                _audioProfiller = audioProfiler;
                ApplySettings();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }

        }

        /// <summary>
        /// Always is speakerphone
        /// </summary>
        public bool IsSpeakerPhoneMode { get { return true; } }

        /// <summary>
        /// Skype has no autogain Speaker, that will do nothing...
        /// </summary>
        /// <param name="value">true/false</param>
        public void SetAutoGainVolume(bool value) { }

        /// <summary>
        /// Enable/Disable Autogain microphone volume
        /// </summary>
        /// <param name="value">true/false</param>
        public void SetAutoGainMicrophoneVolume(bool value)
        {
            // The connection is checked before the flag because this method uses
            // _skypeProvider.Settings directly.
            if (!SkypeIsAvalible()) return;

            if (!_devicesConfigured) return;

            _skypeProvider.Settings.SetAutogainMicrophone(value);
            // Turning autogain off restores the stored manual microphone volume for the mode
            // chosen by the Speakerphone setting.
            if (!value)
            {
                int volume = Settings.Default.Speakerphone ? Settings.Default.SpeakerphoneMicrophoneVolume : Settings.Default.HeadsetMicrophoneVolume;
                SetMicrophoneVolume(volume);
            }
        }

        /// <summary>
        /// Get/Set SpeakerVolume
        /// </summary>
        public int VolumeSpeaker
        {
            get { return GetSpeakerVolume(); }
            set
            {
                // Values set before configuration are dropped, not queued.
                if (_devicesConfigured)
                    SetSpeakerVolume(value);
            }
        }

        /// <summary>
        /// Get/Set MicrophoneVolume
        /// </summary>
        public int VolumeMicrophone
        {
            get { return GetMicrophoneVolume(); }
            set
            {
                if (_devicesConfigured)
                    SetMicrophoneVolume(value);
            }
        }

        /// <summary>
        /// Enable/Disable SpeakerPhone
        /// </summary>
        /// <param name="value">true/false</param>
        public void SetSpeakerphone(bool value)
        {
            // Switches only the device pair and leaves volumes unchanged.
            if (_devicesConfigured)
                SetSpeakerPhone(value);
        }

        /// <summary>
        /// Mute/UnMute SpeakerVolume
        /// </summary>
        public bool MuteSpeakerVolume
        {
            get { return _speakerMute; }
            // Only stores the flag; nothing in this class passes it to the Skype provider.
            set { _speakerMute = value; }
        }

        /// <summary>
        /// Mute/UnMute Microphone
        /// </summary>
        public bool MuteMicrophone
        {
            get { return _microphoneMute; }
            set { _microphoneMute = value; }
        }

        /// <summary>
        /// Refresh Device param from profiler
        /// </summary>
        /// <param name="profiler">TorbeLioManager</param>
        public void RefreshDevice(TorbeLioManager profiler)
        {
            // Clears the flag before reapplying, so setters are ignored until ApplySettings
            // succeeds again.
            _devicesConfigured = false;
            _audioProfiller = profiler;
            ApplySettings();
        }

        #endregion

        #region [Private Methods]

        /// <summary>
        /// Skype is avalible?
        /// </summary>
        /// <returns></returns>
        private bool SkypeIsAvalible()
        {
            // A connected status is required; ApplySettings and every volume helper return early
            // otherwise.
            return _skypeProvider != null && _skypeProvider.Status == EnuProviderStatus.Connected;
        }

        /// <summary>
        /// Apply Settings
        /// </summary>
        private void ApplySettings()
        {
            // When this returns early, the cached device names keep their previous values and the
            // flag stays false.
            if (_audioProfiller == null || !SkypeIsAvalible()) return;

            //Device params
            _headsetMicrophone = _audioProfiller.ActiveProfile.AudioVideo.HeadsetMicrophone;
            _headsetSpeaker = _audioProfiller.ActiveProfile.AudioVideo.HeadsetSpeaker;
            _speakerphoneMicrophone = _audioProfiller.ActiveProfile.AudioVideo.SpeakerphoneMicrophone;
            _speakerphoneSpeaker = _audioProfiller.ActiveProfile.AudioVideo.SpeakerphoneSpeaker;
            _ringer = _audioProfiller.ActiveProfile.AudioVideo.RingerDevice;

            ApplySkypeSettings();
            _devicesConfigured = true;
        }

        /// <summary>
        /// Appl Skype Settings
        /// </summary>
        private void ApplySkypeSettings()
        {
            if (_skypeProvider == null || !SkypeIsAvalible()) return;

            if (Settings.Default.Speakerphone)
            {
                // The device pair is passed speaker first, then microphone.
                _skypeProvider.Settings.SetAudioDevice(_speakerphoneSpeaker, _speakerphoneMicrophone);
                //Auto Gain
                bool enable = Settings.Default.SpeakerphoneMicrophoneAutoGainControl;
                _skypeProvider.Settings.SetAutogainMicrophone(enable);
                //Volume
                SetMicrophoneVolume(Settings.Default.SpeakerphoneMicrophoneVolume);
                SetSpeakerVolume(Settings.Default.SpeakerphoneSpeakerVolume);
            }
            else
            {
                _skypeProvider.Settings.SetAudioDevice(_headsetSpeaker, _headsetMicrophone);
                //Auto Gain
                bool enable = Settings.Default.HeadsetMicrophoneAutoGainControl;
                _skypeProvider.Settings.SetAutogainMicrophone(enable);
                //Volume
                SetMicrophoneVolume(Settings.Default.HeadsetMicrophoneVolume);
                SetSpeakerVolume(Settings.Default.HeadsetSpeakerVolume);

            }

        }

        /// <summary>
        /// Set MicrophoneVolume
        /// </summary>
        /// <param name="volume"></param>
        private void SetMicrophoneVolume(int volume)
        {
            if (!SkypeIsAvalible()) return;

            _skypeProvider.Settings.SetMicrophoneVolume(volume);
        }

        /// <summary>
        /// Set Speaker Volume
        /// </summary>
        /// <param name="volume"></param>
        private void SetSpeakerVolume(int volume)
        {
            if (!SkypeIsAvalible()) return;

            _skypeProvider.Settings.SetSpeakerVolume(volume);
        }

        /// <summary>
        /// Get Microphone Volume
        /// </summary>
        /// <returns>Volume</returns>
        private int GetMicrophoneVolume()
        {
            var volume = 0;
            if (!SkypeIsAvalible()) return volume;
            try
            {
                // An exception from the provider is logged and the method returns 0.
                volume = _skypeProvider.Settings.GetMicrophoneVolume();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }

            return volume;
        }

        /// <summary>
        /// Get SpeakerVolume
        /// </summary>
        /// <returns>Volume</returns>
        private int GetSpeakerVolume()
        {
            var volume = 0;
            if (!SkypeIsAvalible()) return volume;
            try
            {
                volume = _skypeProvider.Settings.GetSpeakerVolume();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            return volume;
        }

        /// <summary>
        /// Enable/Disable SpeakerPhone
        /// </summary>
        /// <param name="value">true/false</param>
        private void SetSpeakerPhone(bool value)
        {
            // Uses the names cached by the last ApplySettings that ran fully; before that they are
            // null.
            if (value)
            {
                _skypeProvider.Settings.SetAudioDevice(_speakerphoneSpeaker, _speakerphoneMicrophone);
            }
            else
            {
                _skypeProvider.Settings.SetAudioDevice(_headsetSpeaker, _headsetMicrophone);
            }
        }
        #endregion

        #endregion
       
    }
}
