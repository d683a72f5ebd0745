using CommunicationProviders.Providers.Facebook;

namespace CommunicationProviders
{
    public static partial class ProviderFactory
    {
        private static FacebookProvider _facebookProvider;

        public static FacebookProvider FacebookProvider
        {
            get { return Get(ref _facebookProvider); }
        }
    }
}
