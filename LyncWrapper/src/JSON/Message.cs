/*
 * Shape of a message resource and of the wrapper it arrives in under an event's embedded payload.
 * Its direction is compared with "Incoming" and parsed by name into MessageType.
 */
using System;

namespace LyncWrapper.JSON
{
  public class Message
  {
    public string direction { get; set; }
    public DateTime timeStamp { get; set; }
    public string rel { get; set; }
    public MessageLinks _links { get; set; }
  }

  public class MessageEmbedded
  {
    public Message message { get; set; }
  }
}
