using System;

namespace ElleLia.SocialMedia.Manager
{
    public class SocialManagerEventArgs : EventArgs
    {
        public SocialManagerEventArgs(ISocialManagerClient client)
        {
            Client = client;
        }

        /// <summary>The account's client that was added or removed.</summary>
        public ISocialManagerClient Client { get; private set; }
    }
}
