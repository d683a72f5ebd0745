using ElleLia.Enums;

namespace ElleLia.Abstract
{
    /// <summary>
    /// Puts the accounts of one protocol online, offline or into a status.
    /// </summary>
    public interface IStatusCommander
    {
        void SetAccountsOnline();

        void SetAccountsOffline();

        void ReconnectAccounts();

        void CorrelateAccounts();

        void RemoveOldAccounts();

        void SetStatus(EnuBuddyStatus status);
    }
}
