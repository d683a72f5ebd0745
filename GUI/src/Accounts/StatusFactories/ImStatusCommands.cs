using ElleLia.Abstract;

namespace GUI.Accounts.StatusFactories
{
    using GUI.Infrastructure;
    using ElleLia.Enums;
    using StatusCommands;

    public class ImStatusCommands : IStatusCommandFactory
    {
        private readonly IStatusCommander _commander;

        private OnlineCommand _onlineCommand;

        private OfflineCommand _offlineCommand;

        private ReconnectCommand _reconnectCommand;

        private ICommandAccount _removeOldAccountsCommand;

        private ImStatusCommands()
        {
            CorrelateCommand = new NullCommand();
        }

        public ImStatusCommands(IStatusCommander commander) : this()
        {
            _commander = commander;
        }


        public ICommandAccount OnlineCommand => _onlineCommand ?? (_onlineCommand = new OnlineCommand(_commander));

        public ICommandAccount OfflineCommand
            => _offlineCommand ?? (_offlineCommand = new OfflineCommand(_commander));

        public ICommandAccount ReconnectCommand
            => _reconnectCommand ?? (_reconnectCommand = new ReconnectCommand(_commander));

        public ICommandAccount CorrelateCommand { get; protected set; }

        public ICommandAccount RemoveOldAccountsCommand
            => _removeOldAccountsCommand ?? (_removeOldAccountsCommand = new RemoveOldAccountsCommand(_commander));

        public ICommandAccount GetChangePresenceCommand(EnuBuddyStatus status)
        {
            return new ChangePresenceCommand(_commander, status);
        }
    }
}
