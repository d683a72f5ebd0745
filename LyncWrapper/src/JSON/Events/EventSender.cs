/*
 * Typed form of one sender block: its events, plus the href and rel that the event loop dispatches
 * on.
 */
using System.Collections.Generic;
using LyncWrapper.JSON;

namespace LyncWrapper.JSON.Events
{
  public class EventSender
  {
    public List<Event> events { get; set; }
    public string href { get; set; }
    public string rel { get; set; }
  }
}
