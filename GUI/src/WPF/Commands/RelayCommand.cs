/*
 * Wraps a delegate as an always-enabled ICommand, forwarding the command parameter to it on
 * Execute.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace GUI.WPF.Commands
{
    [LicenseProvider(typeof(licence))]
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _action;

        /// <summary>
        /// A null action is not checked here and fails only when Execute runs.
        /// </summary>
        public RelayCommand(Action<object> action) => _action = action;

        public bool CanExecute(object parameter) => true;

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            _action(parameter);
        }

    }
}
