using System.Threading;
using CommunicationProviders.Providers.CounterPath;

namespace CommunicationProviders
{
    public static partial class ProviderFactory
    {
        private static CounterPathProvider _counterPath;

        public static CounterPathProvider CounterPath
        {
            get { return Get(ref _counterPath); }
        }

        /// <summary>The thread that starts the phone engine in the background; the GUI clears it once the engine is up.</summary>
        public static Thread CounterPathBackgroundStart { get; set; }
    }
}
