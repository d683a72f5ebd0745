/*
 * Adapts a parameterless action and an optional predicate to WPF's ICommand, so a view can bind a
 * control to plain delegates; both members ignore the command parameter.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using GUI.WPF.Licensing;

namespace GUI.WPF.Commands
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class SimpleCommand : ICommand
    {
        private Func<bool> _canExecute;
        private Action _execute;

        /// <summary>
        /// Runs once before the type is first used; LicenseManager.Validate throws if the license
        /// provider rejects the type, so no command can be created then.
        /// </summary>
        static SimpleCommand()
        {
            LicenseManager.Validate(typeof(SimpleCommand));
        }

        public SimpleCommand(Action execute)
        {
            _execute = execute;
        }

        public SimpleCommand(Action execute, Func<bool> canExecute) : this(execute)
        {
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // Without a predicate the command is always enabled.
            if (_canExecute == null)
                return true;
            return _canExecute();
        }

        public event EventHandler CanExecuteChanged;

        private void CanExecuteChangedHandler()
        {
            if (CanExecuteChanged != null)
                CanExecuteChanged(this, new EventArgs());
        }

        public void Execute(object parameter)
        {
            if (_execute != null)
                _execute();
        }
    }
}
