/*
 * A single process-wide audio front end that passes every volume, mute, gain and speakerphone
 * change on to each protocol audio controller registered through InitProtocol, and stores volumes
 * and speakerphone mode in application settings. Device names are read from the active profile of
 * the profiler given to Init. Before protocol setup, speakerphone switches and refreshes, any
 * configured headset or speakerphone device that the audio check rejects is replaced by the system
 * default. The stored speakerphone flag decides which device pair and which volume slots are
 * reported and written. Instance stays null until Init has been called.
 */
using System;
using System.Collections.Generic;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Tools;
using GUI.Properties;
using NLog;
using ElleLia.Enums;
using GarviDex;

namespace GUI.DeviceController
{
    public class AudioDeviceProxy : IAudioDeviceContainer, IAudioController
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Set by the first Init call only; later Init calls return this object and ignore their
        /// profiler argument.
        /// </summary>
        private static AudioDeviceProxy _instance;
        /// <summary>
        /// Filled only by InitProtocol; every forwarded setting is applied to each controller in
        /// this set.
        /// </summary>
        private readonly HashSet<IAudioController> _deviceControllers;
        private readonly TorbeLioManager _profiler;
        /// <summary>
        /// Cached mute flags that the mute getters return instead of asking the controllers; both
        /// start as false.
        /// </summary>
        private bool _speakerMute;
        private bool _microphoneMute;

        public event EventHandler ActiveDeviceChanged;
        public event Action SpeakerphoneChanged;
        /// <summary>
        /// Starts with an empty handler, so MuteChangedHandler can raise the event without a null
        /// check even when nobody subscribes.
        /// </summary>
        public event EventHandler<MuteStateArgs> MuteChanged = (param0, param1) => { return; };

        private AudioDeviceProxy(TorbeLioManager profiler)
        {
            _deviceControllers = new HashSet<IAudioController>();
            _profiler = profiler;
        }

        public string ActivePhone
        {
            get
            {
                // Example: with the Speakerphone setting true this returns SpeakerphoneSpeaker,
                // otherwise HeadsetSpeaker; ActiveMicrophone picks its pair the same way.
                return IsSpeakerPhoneMode ? _profiler.ActiveProfile.AudioVideo.SpeakerphoneSpeaker : _profiler.ActiveProfile.AudioVideo.HeadsetSpeaker;
            }
        }

        public string ActiveMicrophone
        {
            get
            {
                return IsSpeakerPhoneMode ? _profiler.ActiveProfile.AudioVideo.SpeakerphoneMicrophone : _profiler.ActiveProfile.AudioVideo.HeadsetMicrophone;
            }
        }

        public string Ringer
        {
            get
            {
                return _profiler.ActiveProfile.AudioVideo.RingerDevice;
            }
        }

        public static AudioDeviceProxy Init(TorbeLioManager profiler)
        {
            // Creates the instance only when none exists yet, so the profiler passed on a later
            // call is never used.
            return _instance ?? (_instance = new AudioDeviceProxy(profiler));
        }

        public static AudioDeviceProxy Instance
        {
            get
            {
                return _instance;
            }
        }

        public void InitProtocol(EnuProtocols protocolType)
        {
            // Missing devices are replaced before the controller is built, so the new controller
            // starts from device names that exist; protocols other than the two handled below add
            // no controller.
            CheckValideDevice(_profiler);
            switch (protocolType)
            {
                case EnuProtocols.SkypeBoth:
                    _deviceControllers.Add(new SkypeAudioController(_profiler));
                    break;
                case EnuProtocols.CounterPathSip:
                    _deviceControllers.Add(new SipAudioController(_profiler));
                    break;
            }
        }

        public void SetAutoGainVolume(bool value)
        {
            foreach (IAudioController controller in _deviceControllers)
            {
                controller.SetAutoGainVolume(value);
            }
        }

        public void SetAutoGainMicrophoneVolume(bool value)
        {
            foreach (IAudioController controller in _deviceControllers)
            {
                controller.SetAutoGainMicrophoneVolume(value);
            }
        }

        /// <summary>
        /// The getter reads the settings slot for the current mode, not the controllers. Example:
        /// in speakerphone mode, setting 40 stores SpeakerphoneSpeakerVolume = 40 and leaves
        /// HeadsetSpeakerVolume unchanged, then sends 40 to each controller.
        /// </summary>
        public int VolumeSpeaker
        {
            get
            {
                return GetSpeakerVolume();
            }
            set
            {
                SetSpeakerVolume(value);
                foreach (IAudioController controller in _deviceControllers)
                {
                    controller.VolumeSpeaker = value;
                }
            }
        }

        public int VolumeMicrophone
        {
            get
            {
                return GetMicrophoneVolume();
            }
            set
            {
                SetMicrophoneVolume(value);
                foreach (IAudioController controller in _deviceControllers)
                {
                    controller.VolumeMicrophone = value;
                }
            }
        }

        /// <summary>
        /// The setting is written before the events fire, so handlers already see the new mode
        /// through IsSpeakerPhoneMode, the volume getters and ActivePhone and ActiveMicrophone,
        /// which now resolve to the other device pair.
        /// </summary>
        public void SetSpeakerphone(bool value)
        {
            CheckValideDevice(_profiler);
            Settings.Default.Speakerphone = value;
            foreach (IAudioController controller in _deviceControllers)
            {
                controller.SetSpeakerphone(value);
            }
            if (SpeakerphoneChanged != null)
            {
                SpeakerphoneChanged();
            }
            DeviceChangedHandler();
        }

        public bool MuteSpeakerVolume
        {
            get
            {
                return _speakerMute;
            }
            set
            {
                // MuteChanged is raised on every assignment, even when the value does not change.
                _speakerMute = value;
                foreach (IAudioController controller in _deviceControllers)
                {
                    controller.MuteSpeakerVolume = value;
                }
                MuteChangedHandler(AudioDeviceType.Speaker, _speakerMute);
            }
        }

        public bool MuteMicrophone
        {
            get
            {
                return _microphoneMute;
            }
            set
            {
                _microphoneMute = value;
                foreach (IAudioController controller in _deviceControllers)
                {
                    controller.MuteMicrophone = value;
                }
                MuteChangedHandler(AudioDeviceType.Microphone, _microphoneMute);
            }
        }

        /// <summary>
        /// Works on the profiler passed in, not the stored one. The work runs on a background
        /// thread through the delegate's BeginInvoke, so ActiveDeviceChanged is raised on that
        /// thread and this method returns before the refresh finishes.
        /// </summary>
        public void RefreshDevice(TorbeLioManager profiler)
        {
            Action asynch = () =>
            {
                CheckValideDevice(profiler);
                foreach (IAudioController controller in _deviceControllers)
                {
                    controller.RefreshDevice(profiler);
                }
                DeviceChangedHandler();
            };
            asynch.BeginInvoke(RefreshDeviceCallBack, asynch);
        }

        /// <summary>
        /// EndInvoke rethrows any exception from the background refresh; it is logged here instead
        /// of reaching the caller.
        /// </summary>
        private void RefreshDeviceCallBack(IAsyncResult result)
        {
            try
            {
                Action asynch = result.AsyncState as Action;
                asynch.EndInvoke(result);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Checks the four configured device names one by one and writes the system default of the
        /// matching type into the profile for each one the check rejects. Headset and speakerphone
        /// entries are handled separately, so both can end up on the same default device.
        /// </summary>
        private void CheckValideDevice(TorbeLioManager profiler)
        {
            bool exist = AudioDevice.CheckDevice(profiler.ActiveProfile.AudioVideo.HeadsetMicrophone, AudioDeviceType.Microphone);
            if (!exist)
            {
                profiler.ActiveProfile.AudioVideo.HeadsetMicrophone = AudioDevice.DefaultDevice(AudioDeviceType.Microphone);
            }
            exist = AudioDevice.CheckDevice(profiler.ActiveProfile.AudioVideo.SpeakerphoneMicrophone, AudioDeviceType.Microphone);
            if (!exist)
            {
                profiler.ActiveProfile.AudioVideo.SpeakerphoneMicrophone = AudioDevice.DefaultDevice(AudioDeviceType.Microphone);
            }

            exist = AudioDevice.CheckDevice(profiler.ActiveProfile.AudioVideo.HeadsetSpeaker, AudioDeviceType.Speaker);
            if (!exist)
            {
                profiler.ActiveProfile.AudioVideo.HeadsetSpeaker = AudioDevice.DefaultDevice(AudioDeviceType.Speaker);
            }
            exist = AudioDevice.CheckDevice(profiler.ActiveProfile.AudioVideo.SpeakerphoneSpeaker, AudioDeviceType.Speaker);
            if (!exist)
            {
                profiler.ActiveProfile.AudioVideo.SpeakerphoneSpeaker = AudioDevice.DefaultDevice(AudioDeviceType.Speaker);
            }
        }

        private void SetSpeakerVolume(int volume)
        {
            // The same speakerphone flag picks the slot that GetSpeakerVolume reads, so a value
            // read back always comes from the slot that was last written in that mode.
            if (Settings.Default.Speakerphone)
            {
                Settings.Default.SpeakerphoneSpeakerVolume = volume;
            }
            else
            {
                Settings.Default.HeadsetSpeakerVolume = volume;
            }
        }

        private int GetSpeakerVolume()
        {
            return Settings.Default.Speakerphone ? Settings.Default.SpeakerphoneSpeakerVolume : Settings.Default.HeadsetSpeakerVolume;
        }

        private void SetMicrophoneVolume(int volume)
        {
            if (Settings.Default.Speakerphone)
            {
                Settings.Default.SpeakerphoneMicrophoneVolume = volume;
            }
            else
            {
                Settings.Default.HeadsetMicrophoneVolume = volume;
            }
        }

        private int GetMicrophoneVolume()
        {
            return Settings.Default.Speakerphone ? Settings.Default.SpeakerphoneMicrophoneVolume : Settings.Default.HeadsetMicrophoneVolume;
        }

        /// <summary>
        /// Returns DeviceConfigure of the first registered controller that matches the protocol. It
        /// returns false when no such controller exists or when the protocol is neither of the two
        /// handled here.
        /// </summary>
        public bool IsDeviceConfigured(EnuProtocols protocol)
        {
            var result = false;
            foreach (IAudioController controller in _deviceControllers)
            {
                if (protocol == EnuProtocols.CounterPathSip && controller is SipAudioController)
                {
                    var sipAudioController = controller as SipAudioController;
                    result = sipAudioController.DeviceConfigure;
                    break;
                }

                // Controllers that do not match the requested protocol are skipped.
                if (protocol != EnuProtocols.SkypeBoth || !(controller is SkypeAudioController)) continue;
                var skypeAudioController = controller as SkypeAudioController;
                result = skypeAudioController.DeviceConfigure;
                break;
            }

            return result;
        }

        private void MuteChangedHandler(AudioDeviceType device, bool state)
        {
            MuteChanged(this, new MuteStateArgs(device, state));
        }

        public bool IsSpeakerPhoneMode
        {
            get
            {
                return Settings.Default.Speakerphone;
            }
        }

        private void DeviceChangedHandler()
        {
            // Unlike MuteChanged, this event has no default handler, so it is raised only when it
            // has subscribers.
            if (ActiveDeviceChanged != null)
            {
                ActiveDeviceChanged(this, new EventArgs());
            }
        }
    }
}
