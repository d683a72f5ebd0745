using System;
using System.Collections.Generic;
using System.Linq;
using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.ViewModel;
using NLog;
using Timer = System.Timers.Timer;

namespace GUI.OnlineBookUpdater
{
    /// <summary>
    /// Refreshes the online address books the user chose, of every mail account added, once an hour.
    /// </summary>
    public static class OnlineBookWorker
    {
        private const double RUpdateInterval = 60 * 60 * 1000;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static readonly List<IOnlineBookUpdater> RUpdaters = new List<IOnlineBookUpdater>();
        private static readonly Timer RTimer = CreateTimer();

        public static void AddOnlineBookUpdater(IOnlineBookUpdater updater)
        {
            lock (RUpdaters)
            {
                RUpdaters.Add(updater);
            }
            RTimer.Start();
        }

        public static void Clear()
        {
            RTimer.Stop();
            lock (RUpdaters)
            {
                RUpdaters.Clear();
            }
        }

        private static Timer CreateTimer()
        {
            var timer = new Timer(RUpdateInterval);
            timer.Elapsed += (sender, e) => UpdateAll();
            return timer;
        }

        private static void UpdateAll()
        {
            IOnlineBookUpdater[] updaters;
            lock (RUpdaters)
            {
                updaters = RUpdaters.ToArray();
            }
            foreach (var updater in updaters)
            {
                try
                {
                    updater.Update();
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
        }
    }

    public interface IOnlineBookUpdater
    {
        void Update();
    }

    /// <summary>Updates each chosen book of a mail account, the ids kept in the profile separated by commas.</summary>
    public abstract class MailOnlineBookUpdater : IOnlineBookUpdater
    {
        protected abstract MailAccount Account { get; }

        protected abstract string OnlineBooks { get; }

        public void Update()
        {
            var account = Account;
            if (account == null || !account.IsConnected || String.IsNullOrEmpty(OnlineBooks))
            {
                return;
            }
            foreach (var id in account.MakeListOnlineAddressBook(OnlineBooks).Select(i => i.Trim()).Where(i => i.Length > 0))
            {
                account.UpdateOnlineBook(id);
            }
        }
    }

    public class GroupWiseOnlineBookUpdater : MailOnlineBookUpdater
    {
        protected override MailAccount Account => MainViewModel.Instance.GroupWiseGod;

        protected override string OnlineBooks => GwtalkProfile.Instance.Profile.OnlineAddressBook;
    }

    public class ExchangeOnlineBookUpdater : MailOnlineBookUpdater
    {
        protected override MailAccount Account => MainViewModel.Instance.MsExchangeGod;

        protected override string OnlineBooks => GwtalkProfile.Instance.Profile.OnlineAddressBookExchange;
    }
}
