using System;
using CommunicationProviders.Tools;

namespace CommunicationProviders.EventsHandling
{
    public class MuteStateArgs : EventArgs
    {
        public MuteStateArgs(AudioDeviceType device, bool isMuted)
        {
            Device = device;
            IsMuted = isMuted;
        }

        public AudioDeviceType Device { get; private set; }

        public bool IsMuted { get; private set; }
    }
}
