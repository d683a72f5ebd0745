/*
 * Data shapes for the sender of an accepted messaging invitation: network, anonymity flag, name,
 * uri and rel, all as strings. A link set points to that sender's own resource, conversation,
 * contact, presence and photo.
 */
using System;

namespace LyncWrapper.JSON
{
    public class MessagingInvitationAcceptedEmbeddedFrom
    {
        public String sourceNetwork { get; set; }
        public String anonymous { get; set; }
        public String name { get; set; }
        public String uri { get; set; }
        public String rel { get; set; }
        public MessagingInvitationAcceptedEmbeddedFromLink _links { get; set; }
    }

    public class MessagingInvitationAcceptedEmbeddedFromLink
    {
        public HREF self { get; set; }
        public HREF conversation { get; set; }
        public HREF contact { get; set; }
        public HREF contactPresence { get; set; }
        public HREF contactPhoto { get; set; }
    }

    
}
