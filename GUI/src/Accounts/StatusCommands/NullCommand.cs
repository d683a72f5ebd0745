namespace GUI.Accounts.StatusCommands
{
    public class NullCommand : ICommandAccount
  {
    public void Execute()
    {
    }
  }
}
