using ElleLia.Abstract;
namespace GUI.Accounts.StatusCommands
{
    public class CorrelateCommand : ICommandAccount
  {
    private readonly IStatusCommander _account;

    public CorrelateCommand(IStatusCommander account)
    {
      _account = account;
    }

    public void Execute()
    {
      _account.CorrelateAccounts();
    }
  }
}
