namespace CommunicationProviders.Tools
{
    public enum AudioDeviceType
    {
        Speaker,
        Microphone,
        AudioOutput,
        AudioInput,
        Ringer
    }
}
