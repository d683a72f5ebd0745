// Stand-in for the operating system's audio devices (the sound card's speaker, microphone and
// ringer, and the player that sounds a tune on one of them). None can be had here: this lists one
// device of each kind and plays nothing, only remembering what it was asked to play.
using System.Collections.Generic;

namespace AudioDevices
{
    public enum DeviceKind
    {
        Output,
        Input
    }

    public static class SystemAudio
    {
        private static readonly Dictionary<DeviceKind, string[]> Devices = new Dictionary<DeviceKind, string[]>
        {
            { DeviceKind.Output, new[] { "Speakers (Stand-in Audio)", "Ringer (Stand-in Audio)" } },
            { DeviceKind.Input, new[] { "Microphone (Stand-in Audio)" } }
        };

        public static string[] List(DeviceKind kind)
        {
            return (string[])Devices[kind].Clone();
        }

        /// <summary>The file and device of the tune that is "playing", or null when silent.</summary>
        public static string PlayingFile { get; private set; }

        public static string PlayingDevice { get; private set; }

        public static bool Play(string file, string device)
        {
            if (!System.IO.File.Exists(file))
            {
                return false;
            }
            PlayingFile = file;
            PlayingDevice = device;
            return true;
        }

        public static void Stop()
        {
            PlayingFile = null;
            PlayingDevice = null;
        }
    }
}
