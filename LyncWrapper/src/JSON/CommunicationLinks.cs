/*
 * Links of the communication resource: six HREFs, for itself, its conversations, and starting
 * messaging, online meetings or phone audio.
 */
namespace LyncWrapper.JSON
{
  public class CommunicationLinks
  {
    public HREF self { get; private set; }
    public HREF conversations { get; private set; }
    public HREF joinOnlineMeeting { get; private set; }
    public HREF startMessaging { get; private set; }
    public HREF startOnlineMeeting { get; private set; }
    public HREF startPhoneAudio { get; private set; }
  }
}
