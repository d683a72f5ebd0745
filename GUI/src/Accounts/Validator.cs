namespace GUI.Accounts
{
    using GarviDex.Objects;

    /// <summary>
    /// Tells whether a profile account holds what signing it in needs.
    /// </summary>
    public static class Validator
    {
        public static bool IsValid(TorbeLioIM account)
        {
            return account != null && !string.IsNullOrEmpty(account.UserID) && !string.IsNullOrEmpty(account.Host);
        }
    }
}
