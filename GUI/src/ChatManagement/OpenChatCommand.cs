/*
 * Base for open-chat commands: it keeps the buddy name and contact id, and Execute simply
 * delegates to the subclass's PrepareChat, which does the provider work.
 */
using ElleLia.Enums;

namespace GUI.ChatManagement
{
  public abstract class OpenChatCommand : ICommandAccount
  {
    protected readonly string RemoteBuddyName;

    protected readonly long _RContactId;

    protected OpenChatCommand(string remoteBuddyName, long contactId)
    {
      _RContactId = -1;
      RemoteBuddyName = remoteBuddyName;
      _RContactId = contactId;
    }

    public void Execute()
    {
      PrepareChat();
    }

    protected abstract void PrepareChat();
  }
}
