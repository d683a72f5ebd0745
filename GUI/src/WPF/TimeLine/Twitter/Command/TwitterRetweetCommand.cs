/*
 * Wraps a retweet of one timeline post as a WPF ICommand. Execute disables the bound control and
 * passes the post with RetweetCalback to the command service. The callback raises Retwitted when
 * the result is true and re-enables the control in both cases. A throw from the call is logged and
 * re-enables the control directly.
 */
using System;
using System.Windows.Input;
using PelnoTro.UI.Control.TimeLine;
using NLog;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Twitter;
using ComponentLicenseProvider = System.ComponentModel.LicenseProviderAttribute;

namespace GUI.WPF.TimeLine.Twitter.Command
{
    [ComponentLicenseProvider(typeof(FullLicenseProvider))]
    public class TwitterRetweetCommand : ICommand
    {
        private readonly ITwitterCommand _command;
        private readonly SocialPost _post;
        private readonly IControlController _control;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        public event EventHandler Retwitted;

        public TwitterRetweetCommand(ITwitterCommand command, SocialPost post, IControlController control)
        {
            _command = command;
            _post = post;
            _control = control;
        }

        public bool CanExecute(object parameter)
        {
            if (_post == null
                || _command == null
                || _control == null)
            {
                return false;
            }

            // Refuses posts with no author and the account's own posts: with AccountID 42 and a
            // post whose User.Id is 42, this returns false.
            return _post.User != null && _command.AccountID != _post.User.Id;
        }

        public event EventHandler CanExecuteChanged = (param0, param1) => { };

        public void Execute(object parameter)
        {
            try
            {
                // Disabled before the call so the control cannot start a second retweet while one
                // is pending.
                _control.Enable = false;
                _command.Retweet(_post, RetweetCalback);
            }
            catch (Exception exception)
            {
                RLogger.Log(LogLevel.Error, exception);
                _control.Enable = true;
            }

        }

        private void RetweetCalback(bool result)
        {
            if (result)
            {
                RetwittedHandler();
            }
            _control.Enable = true;
        }

        private void RetwittedHandler()
        {
            if (Retwitted != null)
            {
                Retwitted(this, new EventArgs());
            }
        }
    }
}
