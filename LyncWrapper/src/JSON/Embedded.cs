/*
 * Groups the resources embedded in the application resource; the constructor creates all four, so
 * a new instance can be read without null checks.
 */
namespace LyncWrapper.JSON
{
  public class Embedded
  {
    public Embedded()
    {
      communication = new Communication();
      me = new Me();
      onlineMeetings = new OnlineMeetings();
      people = new People();
    }


    public Communication communication { get; private set; }
    public Me me { get; private set; }
    public OnlineMeetings onlineMeetings { get; private set; }
    public People people { get; private set; }

  }
}
