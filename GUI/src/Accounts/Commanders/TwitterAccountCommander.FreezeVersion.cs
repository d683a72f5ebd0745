using System;
using GarviDex.Common;
using NLog;
using ElleLia.Common;
using GUI.Infrastructure;
using GUI.WPF.ViewModel;
using ElleLia.Enums;

namespace GUI.Accounts.Commanders
{
    public class TwitterAccountCommander : BaseAccountCommnader, ElleLia.Abstract.IStatusCommander
    {
        public void SetAccountsOnline()
        {
        }

        public void SetAccountsOffline()
        {
        }

        public void ReconnectAccounts()
        {
        }

        public void CorrelateAccounts()
        {
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    if (MainViewModel.Instance.TwitterPresence.Status == EnuBuddyStatus.OFFLINE && GwtalkProfile.Instance.Profile.TwitterAccount.RefreshToken.Length > 0)
                    {
                        //update presence
                        if (MainViewModel.Instance.TwitterPresence != null)
                        {
                            MainViewModel.Instance.TwitterPresence.SetStatus(EnuBuddyStatus.ONLINE);
                        }
                        Unfreeze();
                    }
                    break;
                case EnuBuddyStatus.OFFLINE:
                    if (MainViewModel.Instance.TwitterPresence.Status == EnuBuddyStatus.ONLINE)
                    {
                        Freeze();
                    }
                    if (MainViewModel.Instance.TwitterPresence != null)
                    {
                        MainViewModel.Instance.TwitterPresence.SetStatus(EnuBuddyStatus.OFFLINE);
                    }
                    break;
            }
        }

        public void RemoveOldAccounts()
        {
        }

        private void Freeze()
        {
            try
            {
                ElleLia.Common.DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
                {
                        GUI.WPF.ViewModel.MainViewModel.Instance.FreezeFeatures();

                }));
                GUI.Infrastructure.CommandRepeater.IsPaused = true;
                MainViewModel.Instance.TwitterData.IsGetFriendTimelineLoopStopped = true;
                GUI.Infrastructure.GwtalkProfile.Instance.Save();
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Log(LogLevel.Error, "Problem while freezing. DETAILS: {0}", ex.ToString());
            }
        }

        private void Unfreeze()
        {
            try
            {
                ElleLia.Common.DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
                {
                        GUI.WPF.ViewModel.MainViewModel.Instance.UnfreezeFeatures();
                }));
                GUI.Infrastructure.CommandRepeater.IsPaused = false;
                MainViewModel.Instance.TwitterData.IsGetFriendTimelineLoopStopped = false;
                MainViewModel.Instance.TwitterData.GetFriendTimelines(MainViewModel.Instance.TwitterData.CurrentMaxId);

                GUI.Infrastructure.GwtalkProfile.Instance.Save();
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Log(LogLevel.Error, "Problem while unfreezing. DETAILS: {0}", ex.ToString());
            }
        }
    }
}
