/*
 * Shape of a messaging resource and its embedded wrapper; an updated messaging event is applied to
 * the conversation named by its conversation link.
 */
namespace LyncWrapper.JSON
{
  public class Messaging
  {
    public string state { get; set; }

    public string[] negotiatedMessageFormats { get; set; }

    public MessagingLink _links { get; set; }

    public string rel { get; set; }
  }

  public class MessagingEmbedded
  {
    public Messaging messaging { get; set; }
  }

}
