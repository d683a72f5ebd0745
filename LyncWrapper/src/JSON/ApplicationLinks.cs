/*
 * Links of the application resource; the events link is the first address the event loop polls.
 */
namespace LyncWrapper.JSON
{
  public class ApplicationLinks
  {
    public HREF self { get; private set; }
    public HREF batch { get; private set; }
    public HREF events { get; private set; }
    public string policies { get; private set; }
  }
}
