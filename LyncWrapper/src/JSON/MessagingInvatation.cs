/*
 * Shapes of a messaging invitation and of an accepted invitation. The communication handler reads
 * the invitation's direction, state, links and embedded sender to decide which conversation and
 * notifications to create.
 */
namespace LyncWrapper.JSON
{
  public class MessagingInvitation
  {
    public string customContent { get; set; }
    public string rel { get; set; }
    /// <summary>
    /// Compared with "Incoming" and "Outgoing" when an invitation starts.
    /// </summary>
    public string direction { get; set; }
    public string importance { get; set; }
    /// <summary>
    /// Compared with "Connecting" when an invitation starts, and with "Declined", "Failure" or
    /// "Failed" when it completes.
    /// </summary>
    public string state { get; set; }
    public string subject { get; set; }

    public MessagingInvitationLink _links { get; set; }
    public MessagingInvitationEmbedded _embedded { get; set; }
  }

  public class MessagingInvitationAccepted
  {
    public string direction { get; set; }

    public string importance { get; set; }

    public string threadId { get; set; }

    public string state { get; set; }

    public string subject { get; set; }

    public string rel { get; set; }

    public MessagingInvitationAcceptedLink _links { get; set; }

    public MessagingInvitationAcceptedEmbedded _embedded { get; set; }
  }

  public class MessagingInvitationAcceptedEmbedded
  {
    public MessagingInvitationAcceptedEmbeddedFrom from { get; set; }
  }
}
