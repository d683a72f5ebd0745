namespace DataStore
{
    /// <summary>Helpers over the store's entities that the client asks before it sets up history synchronisation.</summary>
    public static class EntitiesHelpers
    {
        /// <summary>Whether the history is synchronised by the cloud service instead of this client's own
        /// synchronizers. The store holds no such setting, so this client synchronises itself.</summary>
        public static bool SynchronizeViaCloudEnabled()
        {
            return false;
        }
    }
}
