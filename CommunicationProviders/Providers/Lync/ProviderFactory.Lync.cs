using CommunicationProviders.Providers.Lync;

namespace CommunicationProviders
{
    public static partial class ProviderFactory
    {
        private static LyncProvider _lyncProvider;

        public static LyncProvider LyncProvider
        {
            get { return Get(ref _lyncProvider); }
        }
    }
}
