using GUI.Infrastructure;


namespace GUI.Accounts.Commanders
{
    public abstract class BaseAccountCommnader
    {
        protected bool CanEnableAccount()
        {
            return GwtalkProfile.Instance.CanEnableAccounts;
        }
    }
}
