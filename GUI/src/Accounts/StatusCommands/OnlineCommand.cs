using ElleLia.Abstract;
namespace GUI.Accounts.StatusCommands
{
    public class OnlineCommand : ICommandAccount
  {
    private readonly IStatusCommander _account;

    public OnlineCommand(IStatusCommander account)
    {
      _account = account;
    }

    public void Execute()
    {
      _account.SetAccountsOnline();
    }
  }
}
