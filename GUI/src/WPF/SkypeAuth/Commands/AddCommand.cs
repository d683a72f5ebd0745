/*
 * Command behind the accept action of one pending authorization entry: it sends authorization to
 * the entry's buddy with an empty message, then asks the entry to remove itself.
 */
using System;
using System.Windows.Input;
using GUI.WPF.SkypeAuth.ViewModel;

namespace GUI.WPF.SkypeAuth.Commands
{
    public class AddCommand : ICommand
    {
        private SkypeAuthCollectionItem _item;

        public AddCommand(SkypeAuthCollectionItem item)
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
                _item.Buddy.SendAuthorize(string.Empty);
            }

            // Removal happens even when no buddy is attached, so the entry always leaves the list.
            _item.RemoveItem();
        }
    }
}
