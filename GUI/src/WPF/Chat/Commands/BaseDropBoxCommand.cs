/*
 * Base for link commands on a menu item that only accept Dropbox links. CanExecute reads the
 * current text from the supplied delegate and asks DropBoxHelper whether it is a Dropbox link. It
 * then shows or collapses the bound menu item to match. Subclasses add Execute and read the same
 * delegate through LinkAction.
 */
namespace GUI.WPF.Chat.Commands
{
    using GUI.WPF.Chat.ViewModel;
    using PelnoTro.SocialMedia.Dropbox;
    using PelnoTro.UI.Control.TimeLine.Command;
    using System;
    using System.Windows;

    public abstract class BaseDropBoxCommand : UpdateCommand
    {
        private Func<string> _linkAction;
        private MenuItemViewModel _viewModle;

        public BaseDropBoxCommand(Func<string> linkAction, MenuItemViewModel viewModle)
        {


            _linkAction = linkAction;
            _viewModle = viewModle;
        }

        protected Func<string> LinkAction
        {
            get
            {
                return _linkAction;
            }
        }
        public override bool CanExecute(object parameter)
        {
            bool ret = false;

            if (_linkAction != null)
            {
                string buffer = _linkAction();

                if (!string.IsNullOrEmpty(buffer))
                {
                    ret = DropBoxHelper.IsDropBoxLink(buffer);
                }
            }

            // Visibility is rewritten on every CanExecute call, so the item is collapsed whenever
            // the delegate is null or returns null, empty or non-Dropbox text.
            if (ret)
            {
                _viewModle.Visibility = Visibility.Visible;
            }
            else
            {
                _viewModle.Visibility = Visibility.Collapsed;
            }
            return ret;
        }
    }

}
