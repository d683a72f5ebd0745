/*
 * Ties the Komnicator account check to network availability. When the network comes back, and on
 * every Execute, the profile re-validates the Komnicator account. When the network is lost, the
 * Komnicator presence is shown as invisible.
 */
using GUI.Infrastructure;
using GUI.WPF.ViewModel;
using NLog;
using ElleLia.Enums;
using ElleLia.NetStatus;
using System.Timers;

namespace GUI.Accounts.StatusCommands
{
    internal class KomnicatorCommand : ICommandAccount
    {

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        public KomnicatorCommand()
        {
            // Each instance subscribes once in its constructor, and no unsubscribe follows.
            NetworkStatus.Instance.AvailabilityChanged += OnConnectionNetworkChanged;

        }

        public void Execute()
        {
            CheckService();
        }

        private void OnConnectionNetworkChanged(object sender, NetworkStatusChangedArgs e)
        {
            if (e.IsAvailable)
            {
                CheckService();
            }
            else
            {
                // With the network gone, the presence becomes INVISIBLE and no account check is
                // tried.
                MainViewModel.Instance.KomnicatorPresence.SetStatus(EnuBuddyStatus.INVISIBLE);
            }
        }

        public void CheckService()
        {
            GwtalkProfile.Instance.CheckValidKomnicatorAccount();
        }
    }
}
