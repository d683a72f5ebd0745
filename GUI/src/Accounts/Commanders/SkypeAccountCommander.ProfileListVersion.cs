using System.Collections.Generic;
using ElleLia.Abstract;
using ElleLia.Enums;
using NLog;
using ElleLia.Common;
using GarviDex.Objects;
using GarviDex.Common;
using GUI.Accounts.StatusFactories;

namespace GUI.Accounts.Commanders
{
    public class SkypeAccountCommander : BaseAccountCommnader, IStatusCommander
    {
        #region Fields

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        #endregion


        #region IStatusCommander Members

        public void SetAccountsOnline()
        {
            SetAccount(GUI.Infrastructure.GwtalkProfile.Instance.Profile.Skypes, AccountCommandFactory.SkypeStatusCommandFactory);
        }

        public void SetAccountsOffline()
        {
            SetOffline(AccountCommandFactory.SkypeStatusCommandFactory);
        }

        public void ReconnectAccounts()
        {
            SetOffline(AccountCommandFactory.SkypeStatusCommandFactory);
            SetAccount(GUI.Infrastructure.GwtalkProfile.Instance.Profile.Skypes, AccountCommandFactory.SkypeStatusCommandFactory);
        }

        public void CorrelateAccounts()
        {
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            RLogger.Log(LogLevel.Trace, "setting status on skype");
        }

        public void RemoveOldAccounts()
        {
        }

        #endregion

        #region Privates


        void SetAccount(List<TorbeLioSkype> profiles, IStatusCommandFactory commandFactory)
        {
            if (isSkypeTryingToEnable(profiles) && commandFactory != null)
            {
            }
        }

        void SetOffline(IStatusCommandFactory commandFactory)
        {
            if (commandFactory != null)
            {
            }
        }

        bool isSkypeTryingToEnable(List<TorbeLioSkype> profiles)
        {
            foreach (var cybeToProfileSkype in profiles)
            {
                if (cybeToProfileSkype.Enabled)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
