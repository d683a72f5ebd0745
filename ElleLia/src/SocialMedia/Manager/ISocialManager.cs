/*
 * UpdateAccounts takes a set of tokens, PutOnline and PutOffline take no arguments, and connector
 * additions and removals arrive as SocialManagerEventArgs events.
 */
using System;
using System.Collections.Generic;

namespace ElleLia.SocialMedia.Manager
{
    public interface ISocialManager
    {
        void UpdateAccounts(IEnumerable<AccessToken> tokens);
        void PutOnline();
        void PutOffline();
        event EventHandler<SocialManagerEventArgs> OnConnectorAdded;
        event EventHandler<SocialManagerEventArgs> OnConnectorRemoved;
    }
}
