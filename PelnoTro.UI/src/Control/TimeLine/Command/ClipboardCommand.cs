using System;
using System.Windows;
using NLog;

namespace PelnoTro.UI.Control.TimeLine.Command
{
    public class ClipboardCommand : UpdateCommand
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private readonly Func<string> _action;

        public ClipboardCommand(Func<string> action)
        {
            _action = action;
        }

        public override bool CanExecute(object parameter)
        {
            return !string.IsNullOrEmpty(_action());
        }

        public override void Execute(object parameter)
        {
            try
            {
                Clipboard.SetText(_action());
            }
            catch (Exception e)
            {
                RLogger.Error(e);
            }
        }
    }
}
