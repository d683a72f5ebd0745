namespace GUI.Accounts.StatusFactories
{
    using ElleLia.Abstract;

    using StatusCommands;

    public class LinkedInStatusCommands : ImStatusCommands
    {
        private IStatusCommander _statusCommand;

        public LinkedInStatusCommands(IStatusCommander statusCommand)
            : base(statusCommand)
        {
            _statusCommand = statusCommand;
            CorrelateCommand = new CorrelateCommand(_statusCommand);
        }
    }
}
