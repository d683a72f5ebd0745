using CommunicationProviders.Providers.GooglePlus;
using CommunicationProviders.Providers.LinkedIn;

namespace CommunicationProviders
{
    public static partial class ProviderFactory
    {
        private static LinkedinTimelineProvider _linkedinTimelineProvider;
        private static GPTimelineProvider _gpTimelineProvider;

        public static LinkedinTimelineProvider LinkedinTimelineProvider
        {
            get { return Get(ref _linkedinTimelineProvider); }
        }

        public static LinkedinTimelineProvider GetLinkedinProvider()
        {
            return LinkedinTimelineProvider;
        }

        public static GPTimelineProvider GPTimelineProvider
        {
            get { return Get(ref _gpTimelineProvider); }
        }
    }
}
