/*
 * Lazily builds one SIP account commander and a set of account commands that all wrap it, caching
 * each one. A presence change runs the matching command straight away and returns an empty command
 * to the caller.
 */
using GUI.Accounts.Commanders;
using GUI.Accounts.StatusCommands;
using ElleLia.Enums;

namespace GUI.Accounts.StatusFactories
{
    public class SipStatusCommands : IStatusCommandFactory
    {
        private SipAccountCommander _sipAccount;
        /// <summary>
        /// Created on first access and then reused, so every command below acts on this same
        /// commander.
        /// </summary>
        private SipAccountCommander CurrentSipAccount
        {
            get { return _sipAccount ?? (_sipAccount = new SipAccountCommander()); }
        }

        private OnlineCommand _sipOnlineCommand;
        /// <summary>
        /// Each command property makes its instance on first read and returns that cached instance
        /// afterwards.
        /// </summary>
        public ICommandAccount OnlineCommand
        {
            get { return _sipOnlineCommand ?? (_sipOnlineCommand = new OnlineCommand(CurrentSipAccount)); }
        }
        private OfflineCommand _sipOfflineCommand;
        public ICommandAccount OfflineCommand
        {
            get { return _sipOfflineCommand ?? (_sipOfflineCommand = new OfflineCommand(CurrentSipAccount)); }
        }
        private ReconnectCommand _sipReconnectCommand;
        public ICommandAccount ReconnectCommand
        {
            get { return _sipReconnectCommand ?? (_sipReconnectCommand = new ReconnectCommand(CurrentSipAccount)); }
        }
        private CorrelateCommand _sipCorrelateCommand;
        public ICommandAccount CorrelateCommand
        {
            get { return _sipCorrelateCommand ?? (_sipCorrelateCommand = new CorrelateCommand(CurrentSipAccount)); }
        }
        private RemoveOldAccountsCommand _sipRemoveOldAccountsCommand;
        public ICommandAccount RemoveOldAccountsCommand
        {
            get { return _sipRemoveOldAccountsCommand ?? (_sipRemoveOldAccountsCommand = new RemoveOldAccountsCommand(CurrentSipAccount)); }
        }
        /// <summary>
        /// Runs the command instead of handing it back: ONLINE calls OnlineCommand.Execute() and
        /// OFFLINE calls OfflineCommand.Execute(). Any other status runs nothing.
        /// </summary>
        public ICommandAccount GetChangePresenceCommand(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    OnlineCommand.Execute();
                    break;
                case EnuBuddyStatus.OFFLINE:
                    OfflineCommand.Execute();
                    break;
                default:
                    break;
            }
            // A new NullCommand is returned for every status, including ONLINE and OFFLINE.
            return new NullCommand();
        }
    }
}
