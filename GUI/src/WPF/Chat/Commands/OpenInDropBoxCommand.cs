/*
 * Opens the delegate's link through Process.Start only when it parses as an absolute http or https
 * URI.
 */
using System;
using System.Diagnostics;
using GUI.WPF.Chat.ViewModel;

namespace GUI.WPF.Chat.Commands
{
    public class OpenInDropBoxCommand : BaseDropBoxCommand
    {
        public OpenInDropBoxCommand(Func<string> linkAction, MenuItemViewModel viewModle) : base(linkAction, viewModle)
        {
        }

        public override void Execute(object parameter)
        {
            if(this.LinkAction != null)
            {
                var link = LinkAction.Invoke();
                Uri uri;
                // Null, relative or other-scheme links fail this check, and Execute then does
                // nothing.
                if (Uri.TryCreate(link, UriKind.Absolute, out uri) &&
                    (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(uri.AbsoluteUri);
                }
            }
        }
    }
}
