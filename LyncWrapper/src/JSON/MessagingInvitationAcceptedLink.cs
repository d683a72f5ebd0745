/*
 * Links of an accepted messaging invitation, each an HREF to a related resource.
 */
namespace LyncWrapper.JSON
{
    public class MessagingInvitationAcceptedLink
    {
        public HREF self { get; set; }
        public HREF to { get; set; }
        public HREF conversation { get; set; }
        public HREF messaging { get; set; }
        public HREF message { get; set; }
    }
}
