/*
 * Which tune sounds on which device: an incoming call rings its tune on the incoming (ringer)
 * device, an outgoing call plays the dialing tune on the dialing device, an incoming message plays
 * its sound on the incoming device. Tunes are wave files; a test tune plays on the incoming device.
 */
using System;
using System.IO;
using AudioDevices;

namespace CommunicationProviders.Rington
{
    public static class RingtonManager
    {
        private static Ringtone _testTune;

        public static string IncomingRingtonFileName { get; set; }

        public static string IncomingIMFileName { get; set; }

        public static string DialingRingtonFileName { get; set; }

        public static string IncomingDevice { get; set; }

        public static string DialingDevice { get; set; }

        public static Ringtone GetIncomingImTune()
        {
            return new Ringtone(IncomingIMFileName, IncomingDevice, false);
        }

        public static Ringtone GetIncomingCallTune()
        {
            return new Ringtone(IncomingRingtonFileName, IncomingDevice, true);
        }

        public static Ringtone GetDialingTune()
        {
            return new Ringtone(DialingRingtonFileName, DialingDevice, true);
        }

        /// <summary>True when the file is a RIFF/WAVE file that can be played as a tune.</summary>
        public static bool TestTune(string fileName)
        {
            try
            {
                if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                {
                    return false;
                }
                var header = new byte[12];
                using (var stream = File.OpenRead(fileName))
                {
                    if (stream.Read(header, 0, 12) < 12)
                    {
                        return false;
                    }
                }
                return System.Text.Encoding.ASCII.GetString(header, 0, 4) == "RIFF"
                       && System.Text.Encoding.ASCII.GetString(header, 8, 4) == "WAVE";
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void PlayTestTune(string fileName, bool loop)
        {
            StopTestTune();
            if (!TestTune(fileName))
            {
                return;
            }
            _testTune = new Ringtone(fileName, IncomingDevice, loop);
            _testTune.Play();
        }

        public static void StopTestTune()
        {
            if (_testTune != null)
            {
                _testTune.Stop();
                _testTune = null;
            }
        }
    }
}
