using CommunicationProviders.Providers.LibPurple;

namespace CommunicationProviders
{
    public static partial class ProviderFactory
    {
        private static PurpleProvider _libPurpleProvider;

        public static PurpleProvider LibPurpleProvider
        {
            get { return Get(ref _libPurpleProvider); }
        }
    }
}
