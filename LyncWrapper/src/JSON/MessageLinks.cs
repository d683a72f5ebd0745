/*
 * Links of a message resource; the href of htmlMessage or plainMessage is passed through
 * Helper.CleanMessage to get the text that is raised.
 */
namespace LyncWrapper.JSON
{
  public class MessageLinks
  {
    public HREF self { get; set; }

    public HREF contact { get; set; }
    public HREF participant { get; set; }
    public HREF messaging { get; set; }
    public HREF htmlMessage { get; set; }
    public HREF plainMessage { get; set; }
  }
}
