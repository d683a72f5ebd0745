/*
 * Base for menu commands that act on a URL. CanExecute pulls text from the supplied delegate,
 * tests it against a URL pattern, and shows or collapses the bound menu item view model to match.
 * Subclasses implement Execute and reach the delegate and view model through the protected
 * properties.
 */
namespace GUI.WPF.Chat.Commands
{
    using GUI.WPF.Chat.ViewModel;
    using PelnoTro.UI.Control.TimeLine.Command;
    using System;
    using System.Text.RegularExpressions;
    using System.Windows;

    public abstract class BaseLinkCommand : UpdateCommand
    {
        private Regex _uri;
        private Func<string> _linkAction;
        private MenuItemViewModel _viewModle;

        public BaseLinkCommand(Func<string> linkAction, MenuItemViewModel viewModle)
        {


            _uri = new Regex(@"^(?:ht|f)tps?\:\/\/([\w\.\-]+[A-Za-z]{2,4})(?:\:\d+)?(?:\/.*)?$");
            _linkAction = linkAction;
            _viewModle = viewModle;
        }

        protected MenuItemViewModel ViewModel
        {
            get
            {
                return _viewModle;
            }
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
                    ret = _uri.IsMatch(buffer);
                }
            }
            
            // Only matching text shows the item; a null delegate or null or empty text leaves ret
            // false and collapses it.
            if (ret)
            {
                ViewModel.Visibility = Visibility.Visible;
            }
            else
            {
                ViewModel.Visibility = Visibility.Collapsed;
            }
            return ret;
        }
    }
}
