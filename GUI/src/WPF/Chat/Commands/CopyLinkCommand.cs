/*
 * Menu command that copies the link text returned by the base class delegate to the clipboard,
 * shown and enabled only when BaseLinkCommand's URL check passes.
 */
namespace GUI.WPF.Chat.Commands
{
    using GUI.WPF.Chat.ViewModel;
    using PelnoTro.UI.Control.TimeLine.Command;
    using NLog;
    using System.Windows;
    using System;

    public class CopyLinkCommand : BaseLinkCommand
    {
        private static readonly Logger RLogger;
        static CopyLinkCommand()
        {
            RLogger = LogManager.GetCurrentClassLogger();
        }

        public CopyLinkCommand(Func<string> link, MenuItemViewModel viewModel)
            : base(link, viewModel)
        {
            
        }

        public override void Execute(object parameter)
        {
            if (LinkAction == null)
            {
                return;
            }

            // Clipboard.SetText can throw, for example on null text or when the clipboard is busy;
            // the exception is logged instead of propagated.
            try
            {
                Clipboard.SetText(LinkAction());
            }
            catch (Exception e)
            {
                RLogger.Log(NLog.LogLevel.Error, e);
            }
        }
    }
}
