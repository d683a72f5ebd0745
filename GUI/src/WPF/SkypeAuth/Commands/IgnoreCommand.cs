/*
 * Command behind the ignore action of one pending authorization entry: it cancels the buddy's
 * authorization, then asks the entry to remove itself.
 */
using System;
using System.Windows.Input;
using GUI.WPF.SkypeAuth.ViewModel;

namespace GUI.WPF.SkypeAuth.Commands
{
    public class IgnoreCommand : ICommand
    {
        private SkypeAuthCollectionItem _item;

        public IgnoreCommand(SkypeAuthCollectionItem item)
        {
            _item = item;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            if (_item.Buddy != null)
            {
                _item.Buddy.CancelAuthorization();
            }

            // Runs whether or not a buddy was attached, so an entry without one can still be
            // dismissed.
            _item.RemoveItem();
        }
    }
}
