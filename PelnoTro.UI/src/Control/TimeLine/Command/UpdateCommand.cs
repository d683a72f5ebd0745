using System;
using System.Windows.Input;

namespace PelnoTro.UI.Control.TimeLine.Command
{
    public abstract class UpdateCommand : ICommand
    {
        public abstract bool CanExecute(object parameter);
        public abstract void Execute(object parameter);

        public event EventHandler CanExecuteChanged;

        public void UpdateCanExecute()
        {
            if (CanExecuteChanged != null) CanExecuteChanged(this, new EventArgs());
        }
    }
}
