/*
 * Works like the download command, but hands the link, remote name and remote address to
 * DropBoxDownloadManager.OpenFileByLink instead.
 */
using System;
using GUI.DropBoxDownloader;
using GUI.WPF.Chat.ViewModel;

namespace GUI.WPF.Chat.Commands
{
    public class OpenFileFromDropBoxCommand : BaseDropBoxCommand
    {
        private string _remoteName;
        private string _remoteAddress;

        public OpenFileFromDropBoxCommand(Func<string> link, string remoteName, string remoteAddress, MenuItemViewModel viewModel) : base(link, viewModel)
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

            var link = LinkAction.Invoke();
            // Null, empty or whitespace links stop here, so OpenFileByLink is only reached with a
            // non-blank link.
            if (string.IsNullOrWhiteSpace(link))
            {
                return;
            }

            DropBoxDownloadManager.OpenFileByLink(link, _remoteName, _remoteAddress);
        }
    }
}
