/*
 * Shape of the application resource with its embedded resources and links; the constructor
 * pre-creates both, so a new instance never has them null.
 */
namespace LyncWrapper.JSON
{
  public class ApplicationRepounce
  {
    public ApplicationRepounce()
    {
      _embedded = new Embedded();

      _links = new ApplicationLinks();
    }

    public string rel { get; private set; }
    public string culture { get; private set; }
    public string userAgent { get; private set; }


    public Embedded _embedded { get; private set; }
    public ApplicationLinks _links { get; private set; }

  }
}
