/*
 * Opens a mention view addressed to a post's author, passing PostManager the current account's
 * display name, the author's BuddyName and an empty string. Nothing here waits on a result, so
 * unlike the favorite and retweet commands it has no control to disable and no completion event.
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
    public class TwitterReplyCommand : ICommand
    {
        private readonly SocialPost _post;
        private readonly ITwitterCommand _command;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        public event EventHandler CanExecuteChanged = (param0, param1) => { };

        public TwitterReplyCommand(ITwitterCommand command, SocialPost post)
        {
            _post = post;
            _command = command;
        }

        public bool CanExecute(object parameter)
        {
            if (_post == null
                || _command == null)
            {
                return false;
            }

            return true;
        }

        public void Execute(object parameter)
        {
            // Also checks _post.User, which CanExecute does not, so a post without a user is
            // ignored without any error.
            if (_post == null || _post.User == null || _command == null)
            {
                return;
            }

            PostManager.OpenMentionView(_command.AccountDisplayName(), _post.User.BuddyName, "");
        }
    }
}
