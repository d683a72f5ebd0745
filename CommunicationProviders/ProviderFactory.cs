namespace CommunicationProviders
{
    /// <summary>
    /// The registry of providers: one instance of each, made on first use. Each provider adds its
    /// own member in its own folder (Providers/LibPurple/ProviderFactory.LibPurple.cs, ...).
    /// </summary>
    public static partial class ProviderFactory
    {
        private static readonly object RLock = new object();

        private static T Get<T>(ref T field) where T : class, new()
        {
            if (field == null)
            {
                lock (RLock)
                {
                    if (field == null)
                    {
                        field = new T();
                    }
                }
            }
            return field;
        }
    }
}
