/*
 * Hands one timeline post to the command service's SendToGroupWise as a WPF ICommand. Unlike the
 * favorite and retweet commands, it takes no control and passes no callback, so nothing here waits
 * on the outcome. Any exception is logged and swallowed so that nothing propagates to the UI
 * caller.
 */
using System;
using System.Windows.Input;
using NLog;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Twitter;
using ComponentLicenseProvider = System.ComponentModel.LicenseProviderAttribute;

namespace GUI.WPF.TimeLine.Twitter.Command
{
    [ComponentLicenseProvider(typeof(FullLicenseProvider))]
    public class TwitterSendToGroupWiseCommand : ICommand
    {
        private readonly ITwitterCommand _command;
        private readonly SocialPost _post;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        public TwitterSendToGroupWiseCommand(ITwitterCommand command, SocialPost post)
        {
            _command = command;
            _post = post;
        }

        /// <summary>
        /// Only null references disable the command; the post's content is not inspected.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (_command == null
                || _post == null)
            {
                return false;
            }

            return true;
        }

        public event EventHandler CanExecuteChanged = (param0, param1) => { };

        public void Execute(object parameter)
        {
            try
            {
                if (_command != null && _post != null)
                {
                    _command.SendToGroupWise(_post);
                }
            }
            catch (Exception error)
            {
                RLogger.Log(LogLevel.Error, error);
            }
        }
    }
}
