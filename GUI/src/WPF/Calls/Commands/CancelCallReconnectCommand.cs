/*
 * Lets a view bind a control that ends a call. Running the command hangs up the call it was built
 * with, and does nothing if that call was null.
 */
using CommunicationProviders.Interfaces;
using System;
using System.Windows.Input;

namespace GUI.WPF.Calls.Commands
{
    public class CancelCallReconnectCommand : ICommand
    {
        IAbstractCall _call;

        public CancelCallReconnectCommand(IAbstractCall call)
        {
            _call = call;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            if (_call != null)
                _call.HungUp();
        }

        /// <summary>
        /// Raises CanExecuteChanged only when it has subscribers; CanExecute itself always returns
        /// true.
        /// </summary>
        private void CanExecuteChangedHanler()
        {
            if (CanExecuteChanged != null)
                CanExecuteChanged(this, new EventArgs());
        }
    }
}
