using ElleLia.Abstract;
using ElleLia.Enums;
namespace GUI.Accounts.StatusCommands
{
    internal class ChangePresenceCommand : ICommandAccount
  {
    private readonly IStatusCommander _account;
    private readonly EnuBuddyStatus _status;
    public ChangePresenceCommand(IStatusCommander account, EnuBuddyStatus status)
    {
      _account = account;
      _status = status;
    }

    public void Execute()
    {
      _account.SetStatus(_status);
    }
  }
}
