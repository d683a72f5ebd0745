using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace GUI.WPF.FileTransfer
{
    internal partial class FileTransferItem
    {
        /// <summary>
        /// Raises PropertyChanged for the property whose setter calls it.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }

    /// <summary>
    /// The transfer's cancel button; what it does follows the transfer's state (cancel, try again, open).
    /// </summary>
    internal class ButtonCancelCommand : ICommand
    {
        private readonly FileTransferItem _item;

        public ButtonCancelCommand(FileTransferItem item)
        {
            _item = item;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _item.ButtonCancelClick();
        }
    }

    /// <summary>
    /// The transfer's show button: shows the file in its folder.
    /// </summary>
    internal class ButtonShowCommand : ICommand
    {
        private readonly FileTransferItem _item;

        public ButtonShowCommand(FileTransferItem item)
        {
            _item = item;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _item.ButtonShowClick();
        }
    }
}
