/*
 * Wraps one action as an ICommand that can always execute. The parameter is ignored, and
 * CanExecuteChanged, initialised to an empty delegate, is never raised here.
 */
using System;
using System.Windows.Input;


namespace GUI.WPF.Commands
{
    public class CommunicationCheckCommand : ICommand
    {
        private Action _execute;
        public event EventHandler CanExecuteChanged = delegate { };

        public CommunicationCheckCommand(Action execute)
        {
            this._execute = execute;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
