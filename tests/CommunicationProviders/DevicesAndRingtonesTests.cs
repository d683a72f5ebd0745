using System.IO;
using AudioDevices;
using CommunicationProviders.Rington;
using CommunicationProviders.Tools;
using Xunit;

namespace Tests.CommunicationProviders
{
    public class DevicesAndRingtonesTests
    {
        private static string Wave()
        {
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, System.Text.Encoding.ASCII.GetBytes("RIFF\0\0\0\0WAVEfmt "));
            return path;
        }

        [Fact]
        public void TestTunePlaysOnIncomingDeviceAndStops()
        {
            AudioDevice.FillDevices();
            RingtonManager.IncomingDevice = AudioDevice.GetFullNameDevice("Ringer", AudioDeviceType.Ringer);
            var tune = Wave();

            RingtonManager.PlayTestTune(tune, true);
            Assert.Equal(tune, SystemAudio.PlayingFile);
            Assert.Equal("Ringer (Stand-in Audio)", SystemAudio.PlayingDevice);

            RingtonManager.StopTestTune();
            Assert.Null(SystemAudio.PlayingFile);
        }

        [Fact]
        public void NotAWaveIsRefusedAndNotPlayed()
        {
            var text = Path.GetTempFileName();
            File.WriteAllText(text, "not a tune at all");

            Assert.False(RingtonManager.TestTune(text));
            Assert.False(RingtonManager.TestTune(text + ".missing"));
            RingtonManager.PlayTestTune(text, true);
            Assert.Null(SystemAudio.PlayingFile);
        }

        [Fact]
        public void SavedDeviceNamesAreMatchedByTypeAndPrefix()
        {
            Assert.Equal("Microphone (Stand-in Audio)", AudioDevice.GetFullNameDevice("microphone (stand", AudioDeviceType.Microphone));
            Assert.Equal(string.Empty, AudioDevice.GetFullNameDevice("Microphone", AudioDeviceType.Speaker));
            Assert.False(AudioDevice.CheckDevice(null, AudioDeviceType.Speaker));
            Assert.Equal("Speakers (Stand-in Audio)", AudioDevice.DefaultDevice(AudioDeviceType.AudioOutput));
        }

        [Fact]
        public void DevicesSeenAtFillAreNotNew()
        {
            AudioDevice.FillDevices();
            Assert.Empty(AudioDevice.GetNewDevice(AudioDevice.AllSpeakerDevice, AudioDeviceType.Speaker));
            Assert.Equal(new[] { "Microphone (Stand-in Audio)" }, AudioDevice.GetNewDevice(new string[0], AudioDeviceType.Microphone));
        }
    }
}
