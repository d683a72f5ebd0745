/*
 * Configures the AxPhone taken from the CounterPath provider using the active profile of a
 * TorbeLioManager and the application settings. The constructor and RefreshDevice both run
 * ApplyProfileSettings. It resolves audio devices by name and applies them, writes autogain, QoS
 * and codec values into the phone settings and applies those, then switches speakerphone mode and
 * marks the devices configured. Public setters do nothing until that flag is true, and
 * RefreshDevice clears it before reapplying. Volume values come from Settings.Default and are
 * picked for headset or speakerphone mode by the Speakerphone setting.
 */
using AxVellaNix;
using CommunicationProviders;
using CommunicationProviders.Providers.CounterPath;
using CommunicationProviders.Tools;
using VellaNix;
using GUI.Properties;
using NLog;
using ElleLia;
using ElleLia.Common;
using ElleLia.Enums;
using GarviDex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GUI.DeviceController
{
    /// <summary>
    /// Implements IAudioController over the phone SDK; most private helpers return early when
    /// _phone is null, and SDK calls that can throw are wrapped so the exception is logged instead
    /// of reaching the caller.
    /// </summary>
    class SipAudioController : IAudioController
    {
        #region [Private members]

        #region [Properties]

        /// <summary>
        /// TorbeLioManager
        /// </summary>
        private TorbeLioManager _audioProfiller;

        /// <summary>
        /// Provider
        /// </summary>
        private CounterPathProvider _provider;

        /// <summary>
        /// AxVellaNix.AxPhone
        /// </summary>
        private AxPhone _phone;

        /// <summary>
        /// Devices Configured
        /// </summary>
        private bool _devicesConfigured;

        /// <summary>
        /// CounterPath Headset Microphone
        /// </summary>
        private string _cpHeadsetMic;

        /// <summary>
        /// CounterPath Headset Speaker
        /// </summary>
        private string _cpHeadsetSpeaker;

        #endregion

        #region [Contructor/destructor]

        /// <summary>
        /// Logger
        /// </summary>
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        #endregion

        #endregion

        #region [Public Methods]

        /// <summary>
        /// SipAudioController Constructor
        /// </summary>
        /// <param name="audioProfiler">TorbeLioManager</param>
        public SipAudioController(TorbeLioManager audioProfiler)
        {
            // _provider may be null; the null-conditional below then leaves _phone null, and
            // ApplyProfileSettings returns early without configuring anything.
            _provider = ProviderFactory.CounterPath;
            // Initial names only; SetHeadsetMicrophone and SetHeadsetSpeaker replace them with the
            // resolved device name, or with an empty string when the lookup yields no device.
            _cpHeadsetMic = "Microfone (Jabra SPEAK 410 USB)";
            _cpHeadsetSpeaker = "Alto-falantes (Jabra SPEAK 410 USB)";
            _audioProfiller = audioProfiler;
            // The as-cast gives null when ClientClass is not an AxPhone, which turns off every
            // step guarded by a _phone null check.
            _phone = _provider?.ClientClass as AxPhone;

            // Runs before ApplyProfileSettings so that a profile repaired here is the one whose
            // codec lists are then pushed to the phone.
            InitDefaultCodecs();

            ApplyProfileSettings();
        }

        /// <summary>
        /// Return True when devices is Configured
        /// </summary>
        public bool DeviceConfigure { get { return _devicesConfigured; } }

        /// <summary>
        /// Return true when CounterPath PhoneSDK  is in Speakerphone mode
        /// </summary>
        public bool IsSpeakerPhoneMode { get { return _phone.IsSpeakerPhoneMode; } }

        /// <summary>
        /// Enable/Disable Autogain volume
        /// </summary>
        /// <param name="value">true/false</param>
        public void SetAutoGainVolume(bool value)
        {
            // Ignored until ApplyProfileSettings has completed, so nothing reaches the phone
            // before the devices are applied.
            if (!_devicesConfigured)
                return;

            SetAutogainSpeaker(value);
            // Turning autogain off restores the stored manual speaker volume for the current mode,
            // e.g. with Speakerphone true the SpeakerphoneSpeakerVolume setting is written.
            if (!value)
            {
                int volume = Settings.Default.Speakerphone ? Settings.Default.SpeakerphoneSpeakerVolume : Settings.Default.HeadsetSpeakerVolume;
                SetSpeakerVolume(volume);
            }
        }

        /// <summary>
        /// Enable/Disable Autogain microphone volume
        /// </summary>
        /// <param name="value">true/false</param>
        public void SetAutoGainMicrophoneVolume(bool value)
        {
            if (!_devicesConfigured)
                return;

            // The key written depends on the Speakerphone setting, so the same call changes a
            // different phone setting in headset mode than in speakerphone mode.
            SetAutogainMicraphone(value);
            if (!value)
            {
                // Restores the saved manual microphone volume of the mode chosen by the
                // Speakerphone setting.
                SetMicrophoneVolume();
            }
        }

        /// <summary>
        /// Speaker Volume
        /// </summary>
        public int VolumeSpeaker
        {
            // Reads the live SDK value; it works before configuration and returns 0 when there is
            // no phone.
            get { return GetSpeakerVolume(); }
            set
            {
                if (!_devicesConfigured)
                    return;
                SetSpeakerVolume(value);
            }
        }

        /// <summary>
        /// Microphone Volume
        /// </summary>
        public int VolumeMicrophone
        {
            get { return GetMicrophoneVolume(); }
            set
            {
                if (!_devicesConfigured)
                    return;
                SetMicrophoneVolume(value);
            }
        }

        /// <summary>
        /// Enable/Disable SpeakerPhone
        /// </summary>
        /// <param name="value">true/false</param>
        public void SetSpeakerphone(bool value)
        {
            if (!_devicesConfigured)
                return;

            // Besides switching mode, this also rewrites the stored speaker and microphone
            // volumes.
            SetSipSpeakerphone(value);
        }

        /// <summary>
        /// Mute/UnMute SpeakerVolume
        /// </summary>
        public bool MuteSpeakerVolume
        {
            get { return _phone.Speaker.Mute; }
            set
            {
                if (!_devicesConfigured)
                    return;
                SetSpeakerMute(value);
            }
        }

        /// <summary>
        /// Mute/UnMute Microphone
        /// </summary>
        public bool MuteMicrophone
        {
            get { return _phone.Microphone.Mute; }
            set
            {
                if (!_devicesConfigured)
                    return;
                SetMicrophoneMute(value);
            }
        }

        /// <summary>
        /// Refresh Device
        /// </summary>
        /// <param name="profiler"> Profile Manager</param>
        public void RefreshDevice(TorbeLioManager profiler)
        {
            // Clearing the flag first makes the public setters no-ops while the new profile is
            // applied; if ApplyProfileSettings returns early, the flag stays false.
            _audioProfiller = profiler;
            _devicesConfigured = false;
            ApplyProfileSettings();
        }

        #endregion

        #region [Private Methods]

        /// <summary>
        /// Initialize DefaultCodecs
        /// </summary>
        private void InitDefaultCodecs()
        {
            // Without a profile manager nothing is checked, changed or saved.
            if (_audioProfiller == null)
                return;

            // Only a profile with an empty enabled list and a non-empty disabled list is changed.
            // For example, disabled PCMU,G729A,PCMA leaves the list {G729A}, which
            // CodecParser.CreateStringCodecs turns back into the disabled string, and the enabled
            // string becomes PCMU,PCMA. List.Remove is case-sensitive and drops only the first
            // match.
            if (ProfileHasNotEnableCodecs() && !string.IsNullOrEmpty(_audioProfiller.ActiveProfile.AudioVideo.DisabledCodecs))
            {
                string pcmu = "PCMU";
                string pcma = "PCMA";
                string newEnable = $@"{pcmu},{pcma}";
                var disabledCodecs = _audioProfiller.ActiveProfile.AudioVideo.DisabledCodecs;
                var disableCodecsList = disabledCodecs.Split(',').ToList();
                disableCodecsList.Remove(pcmu);
                disableCodecsList.Remove(pcma);
                var newDisableCodecs = CodecParser.CreateStringCodecs(disableCodecsList);
                _audioProfiller.ActiveProfile.AudioVideo.DisabledCodecs = newDisableCodecs;
                _audioProfiller.ActiveProfile.AudioVideo.EnabledCodecs = newEnable;
                string profilePath;
                // The repaired profile is written only when a profile path is available; otherwise
                // the change stays in memory.
                if (ApplicationFolders.GetProfilePath(out profilePath))
                {
                    _audioProfiller.SaveProfiler(profilePath);
                }
            }
        }

        /// <summary>
        /// True when profile has no enabled codecs
        /// </summary>
        private bool ProfileHasNotEnableCodecs()
        {
            // Null and empty both count as having no enabled codecs.
            return string.IsNullOrEmpty(_audioProfiller.ActiveProfile.AudioVideo.EnabledCodecs);
        }

        /// <summary>
        /// Save Old Device
        /// </summary>
        private void SaveOldDevice()
        {
            if (_audioProfiller == null)
                return;

            // Records the profile's device names into static AudioDevice fields as they stand when
            // ApplyProfileSettings starts, before its null checks.
            AudioDevice.NameOldHeadsetMicrophone = _audioProfiller.ActiveProfile.AudioVideo.HeadsetMicrophone;
            AudioDevice.NameOldHeadsetSpiaker = _audioProfiller.ActiveProfile.AudioVideo.HeadsetSpeaker;
            AudioDevice.NameOldSpeakerphoneSpeaker = _audioProfiller.ActiveProfile.AudioVideo.SpeakerphoneSpeaker;
            AudioDevice.NameOldSpeakerphoneMicrophone = _audioProfiller.ActiveProfile.AudioVideo.SpeakerphoneMicrophone;
            AudioDevice.NameOldRinger = _audioProfiller.ActiveProfile.AudioVideo.RingerDevice;
        }

        /// <summary>
        /// Mute/UnMute Microphone
        /// </summary>
        /// <param name="value">true/false</param>
        private void SetMicrophoneMute(bool value)
        {
            if (_phone == null)
                return;

            try
            {
                _phone.Microphone.Mute = value;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Mute/Unmute Speaker
        /// </summary>
        /// <param name="value"> true/false</param>
        private void SetSpeakerMute(bool value)
        {
            if (_phone == null)
                return;

            try
            {
                _phone.Speaker.Mute = value;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Returns an audio device.
        /// </summary>
        /// <param name="nameDevice">Device name.</param>
        /// <param name="deviceType">Device type</param>
        /// <param name="phone">COunterPath phone SDK</param>
        /// <returns>AxDevice</returns>
        private IDevice GetAudioDevice(string nameDevice, AudioDeviceType deviceType, AxPhone phone)
        {
            var device = AudioDevice.DeviceByName(nameDevice, deviceType, phone);
            // Falls back to the SDK default device of the same type when no device matches the
            // name; callers still check the result for null.
            return device ?? AudioDevice.DefaultDeviceCountrPath(deviceType, phone);
        }

        /// <summary>
        /// Set Headset Speaker
        /// </summary>
        /// <param name="devices">IDeviceConfiguration</param>
        private void SetHeadsetSpeaker(IDeviceConfiguration devices)
        {
            if (devices == null)
                return;
            try
            {
                // An empty profile entry leaves both the configured headset speaker and
                // _cpHeadsetSpeaker unchanged.
                if (!string.IsNullOrEmpty(_audioProfiller.ActiveProfile.AudioVideo.HeadsetSpeaker))
                {
                    // This helper is reached only through ApplyCounterPathAudioDevice, after
                    // _phone, cast from the same ClientClass, was found non-null.
                    var device = GetAudioDevice(_audioProfiller.ActiveProfile.AudioVideo.HeadsetSpeaker, AudioDeviceType.AudioOutput, (AxPhone)_provider.ClientClass);
                    if (device != null)
                    {
                        devices.HeadsetSpeaker = device;
                        _cpHeadsetSpeaker = AudioDevice.NameByDevice(device);
                    }
                    else _cpHeadsetSpeaker = string.Empty;
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Set Speakerphone Speaker
        /// </summary>
        /// <param name="devices">IDeviceConfiguration</param>
        private void SetSpeakerphoneSpeaker(IDeviceConfiguration devices)
        {
            if (devices == null)
                return;
            try
            {
                if (!string.IsNullOrEmpty(_audioProfiller.ActiveProfile.AudioVideo.SpeakerphoneSpeaker))
                {
                    // Unlike the headset setters, no name is recorded for the speakerphone device.
                    var device = GetAudioDevice(_audioProfiller.ActiveProfile.AudioVideo.SpeakerphoneSpeaker, AudioDeviceType.AudioOutput, (AxPhone)_provider.ClientClass);
                    if (device != null)
                    {
                        devices.SpeakerphoneSpeaker = device;
                    }
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Set VellaNix Ringer Device
        /// </summary>
        /// <param name="devices">IDeviceConfiguration</param>
        private void SetRingerDevice(IDeviceConfiguration devices)
        {
            if (devices == null)
                return;
            try
            {
                if (!string.IsNullOrEmpty(_audioProfiller.ActiveProfile.AudioVideo.RingerDevice))
                {
                    // The ringer is looked up among output devices, like the speakers.
                    var device = GetAudioDevice(_audioProfiller.ActiveProfile.AudioVideo.RingerDevice, AudioDeviceType.AudioOutput, (AxPhone)_provider.ClientClass);
                    if (device != null)
                    {
                        devices.Ringer = device;
                    }
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Set Headset Microphone
        /// </summary>
        /// <param name="devices">IDeviceConfiguration</param>
        private void SetHeadsetMicrophone(IDeviceConfiguration devices)
        {
            if (devices == null)
                return;

            try
            {
                if (!string.IsNullOrEmpty(_audioProfiller.ActiveProfile.AudioVideo.HeadsetMicrophone))
                {
                    // Looked up among input devices; the result or an empty string goes into
                    // _cpHeadsetMic.
                    var device = GetAudioDevice(_audioProfiller.ActiveProfile.AudioVideo.HeadsetMicrophone, AudioDeviceType.AudioInput, (AxPhone)_provider.ClientClass);
                    if (device != null)
                    {
                        devices.HeadsetMicrophone = device;
                        _cpHeadsetMic = AudioDevice.NameByDevice(device);
                    }
                    else _cpHeadsetMic = string.Empty;
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Set Speakerphone Microphone
        /// </summary>
        /// <param name="devices">IDeviceConfiguration</param>
        private void SetSpeakerphoneMicrophone(IDeviceConfiguration devices)
        {
            if (devices == null)
                return;
            try
            {
                if (!string.IsNullOrEmpty(_audioProfiller.ActiveProfile.AudioVideo.SpeakerphoneMicrophone))
                {
                    var device = GetAudioDevice(_audioProfiller.ActiveProfile.AudioVideo.SpeakerphoneMicrophone, AudioDeviceType.AudioInput, (AxPhone)_provider.ClientClass);
                    if (device != null)
                    {
                        devices.SpeakerphoneMicrophone = device;
                    }
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Enable or disable CounterPath PhoneSDK SpeakerPhone
        /// </summary>
        /// <param name="value">true/false</param>
        private void SetSipSpeakerphone(bool value)
        {
            if (_phone == null)
                return;
            try
            {
                // The volumes that follow are chosen by Settings.Default.Speakerphone, not by the
                // value argument.
                _phone.EnableSpeakerPhone(value);
                int volume = Settings.Default.Speakerphone ? Settings.Default.SpeakerphoneSpeakerVolume : Settings.Default.HeadsetSpeakerVolume;
                SetSpeakerVolume(volume);
                SetMicrophoneVolume();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Set Speaker Volume
        /// </summary>
        /// <param name="volume">0 à 100</param>
        private void SetSpeakerVolume(int volume)
        {
            if (_phone == null)
                return;
            try
            {
                // The value is passed to the SDK without a range check; the doc comment gives 0 to
                // 100.
                _phone.Speaker.Volume = volume;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Get Speaker Volume
        /// </summary>
        /// <returns>Speaker Volume</returns>
        private int GetSpeakerVolume()
        {
            // Stays 0 when there is no phone.
            int volume = 0;
            if (_phone != null)
                volume = _phone.Speaker.Volume;

            return volume;
        }

        /// <summary>
        /// Set Microphone Volume
        /// </summary>
        private void SetMicrophoneVolume()
        {
            if (_phone == null)
                return;
            try
            {
                // With Speakerphone true the SpeakerphoneMicrophoneVolume setting is used,
                // otherwise HeadsetMicrophoneVolume.
                _phone.Microphone.Volume = Settings.Default.Speakerphone ? Settings.Default.SpeakerphoneMicrophoneVolume : Settings.Default.HeadsetMicrophoneVolume;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Set Microphone Volume to a given level
        /// </summary>
        /// <param name="volume">0 à 100</param>
        private void SetMicrophoneVolume(int volume)
        {
            if (_phone == null)
                return;
            try
            {
                _phone.Microphone.Volume = volume;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Get Microphone Volume
        /// </summary>
        /// <returns>Microphone Volume</returns>
        private int GetMicrophoneVolume()
        {
            int volume = 0;
            if (_phone != null)
                volume = _phone.Microphone.Volume;

            return volume;
        }

        /// <summary>
        /// Apply Device
        /// </summary>
        private void ApplyCounterPathAudioDevice()
        {
            if (_phone == null)
                return;
            // The five setters fill this configuration object, which is then applied in one call;
            // each setter logs its own errors, so one failed lookup does not stop the others.
            IDeviceConfiguration devices = _phone.DeviceConfiguration;
            if (devices != null)
            {
                SetHeadsetSpeaker(devices);
                SetSpeakerphoneSpeaker(devices);
                SetRingerDevice(devices);

                SetHeadsetMicrophone(devices);
                SetSpeakerphoneMicrophone(devices);
                try
                {
                    devices.Apply();
                    // Volumes for the mode picked by the Speakerphone setting are written after
                    // the devices are applied; an exception from Apply skips them.
                    if (Settings.Default.Speakerphone)
                    {
                        SetSpeakerVolume(Settings.Default.SpeakerphoneSpeakerVolume);
                        SetMicrophoneVolume();
                    }
                    else
                    {
                        SetSpeakerVolume(Settings.Default.HeadsetSpeakerVolume);
                        SetMicrophoneVolume();
                    }
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
        }

        /// <summary>
        /// Enable or Disable Microphone autogain
        /// </summary>
        /// <param name="enable">true/false</param>
        private void SetAutogainMicraphone(bool enable)
        {
            if (_phone == null)
                return;

            ISettings settings = _phone.Settings;
            if (settings != null)
            {
                // Microphone gain is written under key Aec in speakerphone mode and Agc in headset
                // mode, with the value Autogain or Manual.
                settings.SetValueEx(Settings.Default.Speakerphone ? "Aec" : "Agc", enable ? "Autogain" : "Manual", true, false);
            }
        }

        /// <summary>
        /// Enable or Disable Speaker autogain
        /// </summary>
        /// <param name="enable">true/false</param>
        private void SetAutogainSpeaker(bool enable)
        {
            if (_phone == null)
                return;
            ISettings settings = _phone.Settings;
            if (settings != null)
            {
                // Speaker gain uses the key Aef in both modes.
                settings.SetValueEx("Aef", enable ? "Autogain" : "Manual", true, false);
            }
        }

        /// <summary>
        /// Set Audio TOS
        /// </summary>
        private void SetQOSAudio()
        {
            if (_phone == null || _audioProfiller == null)
                return;
            ISettings settings = _phone.Settings;
            if (settings != null)
            {
                // AudioTOS is a profile index turned into a value by GetQosFromProfileIndex, e.g.
                // index 2 writes EF and index 0 writes an empty string.
                settings.SetValueEx("Audio.QosTos", GetQosFromProfileIndex(_audioProfiller.App.AudioTOS), true, false);
            }
        }

        /// <summary>
        /// Set Signal TOS
        /// </summary>
        private void SetQOSSignal()
        {
            if (_phone == null || _audioProfiller == null)
                return;
            ISettings settings = _phone.Settings;
            if (settings != null)
            {
                settings.SetValueEx("Sip.QosTos", GetQosFromProfileIndex(_audioProfiller.App.SignalTOS), true, false);
            }
        }

        /// <summary>
        /// Disable Codecs
        /// </summary>
        private void DisableCodecs()
        {
            if (_audioProfiller == null || string.IsNullOrEmpty(_audioProfiller.ActiveProfile.AudioVideo.DisabledCodecs))
                return;
            // Split keeps empty entries, e.g. PCMU,,G722 gives three items, and SetCodecs skips
            // the empty one.
            var disableCodecs = _audioProfiller.ActiveProfile.AudioVideo.DisabledCodecs.Split(',');
            SetCodecs(false, disableCodecs);
        }

        /// <summary>
        /// Enable Codecs
        /// </summary>
        private void EnableCodecs()
        {
            if (_audioProfiller == null || string.IsNullOrEmpty(_audioProfiller.ActiveProfile.AudioVideo.EnabledCodecs))
                return;
            var enableCodecs = _audioProfiller.ActiveProfile.AudioVideo.EnabledCodecs.Split(',');
            SetCodecs(true, enableCodecs);
        }

        /// <summary>
        /// Enable/Disable CounterPaht PhoneSDK Codecs
        /// </summary>
        /// <param name="value">true/false</param>
        /// <param name="codecs">codecs to update</param>
        private void SetCodecs(bool value, IEnumerable<string> codecs)
        {
            if (_phone == null)
                return;

            // Read once and used only on the offline branch; when it is null, offline codec
            // changes are skipped.
            ISettings settings = _phone.Settings;
            foreach (string codec in codecs)
            {
                if (string.IsNullOrEmpty(codec))
                    continue;

                // When connected, the codec is toggled live by its name as given. Otherwise a
                // settings key is built from GetCodecIdByName, e.g. g729a becomes
                // Audio.Codec.g729A:8000:1.IsEnabled, and it takes effect only when
                // ApplyProfileSettings later calls settings.Apply.
                if (_provider.Status == EnuProviderStatus.Connected)
                {
                    try
                    {
                        _phone.EnableAudioCodec(codec, value);
                    }
                    catch (Exception ex)
                    {
                        RLogger.Log(LogLevel.Error, $"Falha ao tentar ativar o codec VellaNix: {codec}");
                        RLogger.Log(LogLevel.Error, ex);
                    }
                }
                else
                {
                    if (settings != null)
                    {
                        settings.SetValueEx($@"Audio.Codec.{GetCodecIdByName(codec)}.IsEnabled", value ? "true" : "false", true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Apply Profile Settings
        /// </summary>
        private void ApplyProfileSettings()
        {
            // Runs before the null checks, so old device names are recorded even when no phone
            // exists.
            SaveOldDevice();

            // With any dependency missing, nothing else is applied and _devicesConfigured stays
            // false.
            if (_provider == null || _phone == null || _audioProfiller == null)
                return;

            ApplyCounterPathAudioDevice();

            // The microphone autogain flag depends on the mode, while the speaker flag comes from
            // the single IncomingAutoGainControl setting.
            bool autoGainMicrophoneEnable = Settings.Default.Speakerphone ? Settings.Default.SpeakerphoneMicrophoneAutoGainControl : Settings.Default.HeadsetMicrophoneAutoGainControl;
            bool autoGainSpeakerEnable = Settings.Default.IncomingAutoGainControl;

            SetAutogainMicraphone(autoGainMicrophoneEnable);
            SetAutogainSpeaker(autoGainSpeakerEnable);

            SetQOSAudio();
            SetQOSSignal();

            // Disabled codecs are processed before enabled ones, so a codec named in both lists
            // ends up enabled.
            DisableCodecs();
            EnableCodecs();

            ISettings settings = _phone.Settings;
            if (settings != null)
            {
                try
                {
                    // Commits the autogain, QoS and offline codec values written above in one
                    // call; a failure is logged and configuration continues.
                    settings.Apply();
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }

            // Done last; besides setting the mode, this rewrites the speaker and microphone
            // volumes for the Speakerphone setting.
            SetSipSpeakerphone(Settings.Default.Speakerphone);
            // Set even when individual steps logged errors, since each step catches its own
            // exceptions.
            _devicesConfigured = true;
        }

        /// <summary>
        /// Get CodecId
        /// </summary>
        /// <param name="strName">name of codec</param>
        /// <returns>CodecId</returns>
        private string GetCodecIdByName(string strName)
        {
            string codecId;
            // Matching is case-insensitive through ToLower; an unknown name is returned
            // lower-cased, e.g. G722 gives g722:8000:1 and OPUS gives opus.
            switch (strName.ToLower())
            {
                case "g722_1c-24":
                    codecId = "Snom-G722.1C:24:16";
                    break;
                case "g722_1c-32":
                    codecId = "Snom-G722.1C:32:16";
                    break;
                case "pcmu":
                    codecId = "PCMU:8000:1";
                    break;
                case "pcma":
                    codecId = "PCMA:8000:1";
                    break;
                case "g729a":
                    codecId = "g729A:8000:1";
                    break;
                case "g722":
                    codecId = "g722:8000:1";
                    break;
                case "g723-63":
                    codecId = "G723:63:1";
                    break;
                case "g723-53":
                    codecId = "G723:53:1";
                    break;
                case "h264":
                    codecId = "H264:90000";
                    break;
                default:
                    codecId = strName.ToLower();
                    break;

            }
            return codecId;
        }

        /// <summary>
        /// Get profile QoS from ruler index button (TosSipSlider, TosAudioSlider)
        /// </summary>
        /// <param name="profileIndex">qos index</param>
        /// <returns>qos profile</returns>
        private string GetQosFromProfileIndex(int profileIndex)
        {
            // Indexes above 4 are passed through as their decimal text, e.g. 46 gives "46"; 0 and
            // negative indexes give an empty string through the switch.
            if (profileIndex > 4)
                return $@"{profileIndex}";

            switch (profileIndex)
            {
                case 0:
                    return string.Empty;
                case 1:
                    return "CS0";
                case 2:
                    return "EF";
                case 3:
                    return "0x96";
                case 4:
                    return "0xB8";
                default:
                    return string.Empty;
            }
        }

        #endregion
    
    }
}
