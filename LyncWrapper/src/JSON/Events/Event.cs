/*
 * Typed form of an event entry with its type, link and in fields. EventHREF, the rel and href
 * pair, is the type the handlers deserialize each link into.
 */
namespace LyncWrapper.JSON.Events
{
  public class Event
  {

    public string type
    {
      get;

      private set;
    }

    public EventHREF link
    {
      get;

      private set;
    }
    public EventHREF In
    {
      get;

      private set;
    }

  }

  public class EventHREF
  {
    public string rel { get; set; }
    public string href { get; set; }

  }
}
