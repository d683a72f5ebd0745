using CommunicationProviders.Providers.Skype;

namespace CommunicationProviders
{
    public static partial class ProviderFactory
    {
        private static SkypeProvider _skype;

        public static SkypeProvider Skype
        {
            get { return Get(ref _skype); }
        }
    }
}
