using ElleLia.Abstract;

namespace GUI.Accounts.StatusCommands
{
    /// <summary>
    /// Command implementation for remove old acounts
    /// </summary>
    public class RemoveOldAccountsCommand : ICommandAccount
    {
        private readonly IStatusCommander _account = null;

        /// <summary>
        /// Creates command for remove old accounts
        /// </summary>
        public RemoveOldAccountsCommand(IStatusCommander account)
        {
            _account = account;
        }

        /// <summary>
        ///  remove old accounts
        /// </summary>
        public void Execute()
        {
            _account.RemoveOldAccounts();
        }
    }
}
