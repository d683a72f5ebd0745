/*
 * The devices of one kind that a test tune can be played on, as FillDevices last read them.
 */
namespace CommunicationProviders.Tools
{
    public static class TestAudioDevice
    {
        public static string[] Devices { get; private set; } = new string[0];

        public static void FillDevices(AudioDeviceType type)
        {
            Devices = AudioDevice.ListDevices(type);
        }
    }
}
