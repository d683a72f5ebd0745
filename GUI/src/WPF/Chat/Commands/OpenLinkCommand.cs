using System;
using System.Diagnostics;
using GUI.WPF.Chat.ViewModel;
using PelnoTro.SocialMedia.Dropbox;

namespace GUI.WPF.Chat.Commands
{
    public class OpenLinkCommand : BaseLinkCommand
    {
        public OpenLinkCommand(Func<string> linkAction, MenuItemViewModel viewModle)
            : base(linkAction, viewModle)
        {
        }

        public override bool CanExecute(object parameter)
        {
            bool can = base.CanExecute(parameter);

            if (can)
            {
                var isDropboxLink = DropBoxHelper.IsDropBoxLink(this.LinkAction());
                if (isDropboxLink)
                {
                    // The item is collapsed, not just disabled, so a Dropbox link never shows this
                    // entry in the menu.
                    this.ViewModel.Visibility = System.Windows.Visibility.Collapsed;
                    can = false;
                }
            }
            
            return can;
        }

        public override void Execute(object parameter)
        {
            if (this.LinkAction != null)
            {
                string link = this.LinkAction();

                if (link == null)
                {
                    return;
                }

                Uri uri;
                if (!Uri.TryCreate(link, UriKind.Absolute, out uri) &&
                    !Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + link, UriKind.Absolute, out uri))
                {
                    return;
                }

                if (!IsWebLink(uri))
                {
                    return;
                }

                Process.Start(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// Only these three schemes ever reach Process.Start. Text that parses with another scheme,
        /// such as "localhost:8080" giving scheme "localhost", is ignored.
        /// </summary>
        private static bool IsWebLink(Uri uri)
        {
            return uri != null && uri.IsAbsoluteUri &&
                   (uri.Scheme == Uri.UriSchemeHttp ||
                    uri.Scheme == Uri.UriSchemeHttps ||
                    uri.Scheme == Uri.UriSchemeMailto);
        }
    }
}
