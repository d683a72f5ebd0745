namespace ElleLia.Enums
{
    public enum EnuProviderStatus
    {
        None,
        /// <summary>
        /// Deinitializing
        /// </summary>
        ShuttingDown,
        /// <summary>
        /// Not initialized
        /// </summary>
        Shutdown,
        /// <summary>
        /// Creating
        /// </summary>
        Creating,
        /// <summary>
        /// Created
        /// </summary>
        Created,
        /// <summary>
        /// Initializing
        /// </summary>
        Initializing,
        /// <summary>
        /// Inited
        /// </summary>
        Inited,
        /// <summary>
        /// Offline (not logged in)
        /// </summary>
        Offline,
        /// <summary>
        /// Logging connecting
        /// </summary>
        Connecting,
        /// <summary>
        /// Not logged in, connected to server or network
        /// </summary>
        Connected,
        /// <summary>
        /// Logging in
        /// </summary>
        Loggining,
        /// <summary>
        /// Logged in
        /// </summary>
        LoggedIn,
        ErrorProvider
    }
}
