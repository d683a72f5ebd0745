/*
 * Executing fetches a link from the delegate and passes it, with the remote name and address fixed
 * at construction, to DropBoxDownloadManager.DownloadLink.
 */
using System;
using GUI.DropBoxDownloader;
using GUI.WPF.Chat.ViewModel;

namespace GUI.WPF.Chat.Commands
{
    public class DownloadDromDropBoxCommand : BaseDropBoxCommand
    {
        private string _remoteName;
        private string _remoteAddress;

        public DownloadDromDropBoxCommand(Func<string> linkAction, string remoteName, string remoteAddress, MenuItemViewModel viewModle) : base(linkAction, viewModle)
        {
            _remoteName = remoteName;
            _remoteAddress = remoteAddress;
        }

        public override void Execute(object parameter)
        {
            if (LinkAction == null)
            {
                return;
            }

            // The delegate is invoked on every Execute, so the link is read when the command runs,
            // not when it is built.
            var link = LinkAction.Invoke();
            if (string.IsNullOrWhiteSpace(link))
            {
                return;
            }

            DropBoxDownloadManager.DownloadLink(link, _remoteName, _remoteAddress);
        }
    }
}
