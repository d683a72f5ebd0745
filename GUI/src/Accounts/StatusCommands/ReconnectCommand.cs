using ElleLia.Abstract;
namespace GUI.Accounts.StatusCommands
{
    public class ReconnectCommand : ICommandAccount
    {
        private readonly IStatusCommander _account;

        public ReconnectCommand(IStatusCommander account)
        {
            _account = account;
        }

        public void Execute()
        {
            _account.ReconnectAccounts();
        }
    }
}
