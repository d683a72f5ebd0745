/*
 * Links of the signed-in user's resource: nine HREFs, each the address of one aspect such as
 * presence, note, location, photo, phones, call forwarding or activity reporting.
 */
namespace LyncWrapper.JSON
{
  public class MeLinks
  {
    public HREF self { get; private set; }
    public HREF callForwardingSettings { get; private set; }
    public HREF location { get; private set; }
    public HREF makeMeAvailable { get; private set; }
    public HREF note { get; private set; }
    public HREF phones { get; private set; }
    public HREF photo { get; private set; }
    public HREF presence { get; private set; }
    public HREF reportMyActivity { get; private set; }
  }
}
