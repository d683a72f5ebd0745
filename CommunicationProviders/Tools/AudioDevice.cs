/*
 * The system's audio devices by name: lists, defaults, the snapshot taken by FillDevices that later
 * lists are compared with, and the match of a saved (possibly shortened) name to a device of the
 * system or of the SIP phone engine.
 */
using System;
using System.Linq;
using AudioDevices;
using AxVellaNix;
using VellaNix;

namespace CommunicationProviders.Tools
{
    public static class AudioDevice
    {
        public static string NameOldHeadsetSpiaker { get; set; }
        public static string NameOldHeadsetMicrophone { get; set; }
        public static string NameOldSpeakerphoneSpeaker { get; set; }
        public static string NameOldSpeakerphoneMicrophone { get; set; }
        public static string NameOldRinger { get; set; }

        public static string[] AllSpeakerDevice { get; private set; } = new string[0];
        public static string[] AllMicrophoneDevice { get; private set; } = new string[0];

        public static int CountSpeaker
        {
            get { return AllSpeakerDevice.Length; }
        }

        public static int CountMicrophone
        {
            get { return AllMicrophoneDevice.Length; }
        }

        private static bool IsInput(AudioDeviceType type)
        {
            return type == AudioDeviceType.Microphone || type == AudioDeviceType.AudioInput;
        }

        public static string[] ListDevices(AudioDeviceType type)
        {
            return SystemAudio.List(IsInput(type) ? DeviceKind.Input : DeviceKind.Output);
        }

        public static int CountAudioDevice(AudioDeviceType type)
        {
            return ListDevices(type).Length;
        }

        /// <summary>Takes the snapshot that CountSpeaker, CountMicrophone and GetNewDevice compare with.</summary>
        public static void FillDevices()
        {
            AllSpeakerDevice = ListDevices(AudioDeviceType.Speaker);
            AllMicrophoneDevice = ListDevices(AudioDeviceType.Microphone);
        }

        /// <summary>Devices of the type that are not in the earlier list.</summary>
        public static string[] GetNewDevice(string[] oldDevices, AudioDeviceType type)
        {
            return ListDevices(type).Where(d => oldDevices == null || !oldDevices.Contains(d)).ToArray();
        }

        /// <summary>
        /// The full name of the device a saved name stands for: the same name, or one it begins
        /// (saved names may be cut short). Empty when no device matches.
        /// </summary>
        public static string GetFullNameDevice(string name, AudioDeviceType type)
        {
            return FindName(ListDevices(type), name) ?? string.Empty;
        }

        private static string FindName(string[] names, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            return names.FirstOrDefault(d => string.Equals(d, name, StringComparison.OrdinalIgnoreCase))
                   ?? names.FirstOrDefault(d => d.StartsWith(name, StringComparison.OrdinalIgnoreCase));
        }

        public static bool CheckDevice(string name, AudioDeviceType type)
        {
            return !string.IsNullOrEmpty(GetFullNameDevice(name, type));
        }

        public static string DefaultDevice(AudioDeviceType type)
        {
            return ListDevices(type).FirstOrDefault() ?? string.Empty;
        }

        private static IDevice[] PhoneDevices(AudioDeviceType type, AxPhone phone)
        {
            var wanted = IsInput(type) ? EDeviceType.EDT_AudioIn : EDeviceType.EDT_AudioOut;
            if (phone == null || phone.DeviceConfiguration == null)
            {
                return new IDevice[0];
            }
            return phone.DeviceConfiguration.SystemDevices.Cast<IDevice>().Where(d => d.Type == wanted).ToArray();
        }

        public static IDevice DeviceByName(string name, AudioDeviceType type, AxPhone phone)
        {
            var devices = PhoneDevices(type, phone);
            var found = FindName(devices.Select(d => d.Name).ToArray(), name);
            return found == null ? null : devices.First(d => d.Name == found);
        }

        public static IDevice DefaultDeviceCountrPath(AudioDeviceType type, AxPhone phone)
        {
            return PhoneDevices(type, phone).FirstOrDefault();
        }

        public static string NameByDevice(IDevice device)
        {
            return device == null ? string.Empty : device.Name;
        }
    }
}
