/*
 * Data shapes for the embedded sender of an incoming messaging invitation. ConversationInvite
 * reads from.uri to get the remote address. This sender link set has no photo link, unlike the
 * accepted-invitation variant.
 */
using System;
using System.Linq;

namespace LyncWrapper.JSON
{
    public class MessagingInvitationEmbedded
    {
        public MessagingInvitationFrom from { get; set; }
    }
    

    public class MessagingInvitationFrom
    {
        public String sourceNetwork { get; set; }
        public String anonymous { get; set; }
        public String name { get; set; }
        public String uri { get; set; }
        public String rel { get; set; }
        public MessagingInvitationFromLink _links { get; set; }
    }

    public class MessagingInvitationFromLink
    {
        public HREF self { get; set; }
        public HREF conversation { get; set; }
        public HREF contact { get; set; }
        public HREF contactPresence { get; set; }
    }

    
}
