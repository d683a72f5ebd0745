using AudioDevices;

namespace CommunicationProviders.Rington
{
    /// <summary>One tune bound to the device it sounds on.</summary>
    public class Ringtone
    {
        public Ringtone(string fileName, string device, bool loop)
        {
            FileName = fileName;
            Device = device;
            Loop = loop;
        }

        public string FileName { get; private set; }

        public string Device { get; private set; }

        public bool Loop { get; private set; }

        public bool IsPlaying
        {
            get { return SystemAudio.PlayingFile == FileName && SystemAudio.PlayingDevice == Device; }
        }

        public bool Play()
        {
            if (!Loop)
            {
                // a single play has no length here: it is sounded and over
                return RingtonManager.TestTune(FileName);
            }
            return SystemAudio.Play(FileName, Device);
        }

        public void Stop()
        {
            if (IsPlaying)
            {
                SystemAudio.Stop();
            }
        }

        public void PlayIncomingMessageSound()
        {
            Play();
        }
    }
}
