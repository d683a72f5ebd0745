/*
 * Presence subscription data: a single subscription with rel, id and links, and a collection whose
 * embedded part lists subscriptions. MyProperty reads and writes the same _links value, so it is
 * an alias and not separate state.
 */
using System;
using System.Collections.Generic;

namespace LyncWrapper.JSON
{
    public class PresenceSubscription
    {
        public String rel { get; private set; }
        public string id { get; private set; }
        public PresenceSubscriptionLinks _links { get; private set; }
        public PresenceSubscriptionLinks MyProperty { get { return _links; } private set { _links = value; } }
        

    }

    public class PresenceSubscriptions
    {
        public String rel { get; private set; }
        public TopLinks _links { get; private set; }
        public PresenceSubscriptionEmbedded _embedded { get; private set; }

    }

    public class PresenceSubscriptionEmbedded
    {
        public List<PresenceSubscription> presenceSubscription { get; private set; }
    }
}
