/*
 * Shape of the communication resource: its links, plus the audio preference and the message
 * formats and modalities it lists.
 */
using System.Collections.Generic;

namespace LyncWrapper.JSON
{
  public class Communication
  {
    public CommunicationLinks _links { get; private set; }
    public string audioPreference { get; private set; }
    public List<string> supportedMessageFormats { get; private set; }
    public List<string> supportedModalities { get; private set; }
  }
}
