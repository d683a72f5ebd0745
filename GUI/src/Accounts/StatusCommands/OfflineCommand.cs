using ElleLia.Abstract;
namespace GUI.Accounts.StatusCommands
{
    public class OfflineCommand : ICommandAccount
  {
    private readonly IStatusCommander _account;

    public OfflineCommand(IStatusCommander account)
    {
      _account = account;
    }

    public void Execute()
    {
      _account.SetAccountsOffline();
    }
  }
}
