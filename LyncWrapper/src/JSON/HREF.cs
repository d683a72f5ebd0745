/*
 * A bare link holder used for single-address links, including the next link the event loop
 * follows.
 */
namespace LyncWrapper.JSON
{
  public class HREF
  {
    public string href { get; set; }
  }
}
