/*
 * Holds the self and next links of an events response; next is the address to poll for the
 * following batch.
 */
using LyncWrapper.JSON;

namespace LyncWrapper.Events
{
  public class EventLinks
  {
    public HREF next { get; private set; }
    public HREF self { get; private set; }
  }
}
