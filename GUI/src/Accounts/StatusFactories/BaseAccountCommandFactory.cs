using ElleLia.Abstract;
using ElleLia.Enums;

namespace GUI.Accounts.StatusFactories
{
    public abstract class BaseAccountCommandFactory : IStatusCommandFactory
    {
        #region Fields

        protected IStatusCommander _accountCommander;

        #endregion

        #region Methods

        public BaseAccountCommandFactory(IStatusCommander account)
        {
            _accountCommander = account;
        }

        protected static void ExecuteCommand(EnuBuddyStatus status, IStatusCommander accountCommander)
        {
            if (accountCommander != null)
            {
                accountCommander.SetStatus(status);
            }
        }
        #endregion
    }
}
