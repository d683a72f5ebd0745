/*
 * A link address paired with a token string, both read-only outside the class.
 */
namespace LyncWrapper.JSON
{
  public class Link
  {
    public string href { get; private set; }
    public string token { get; private set; }
  }
}
