using System;
using System.Windows.Input;

namespace GUI.WPF.TimeLine.SchedulePost.Commands
{
    /// <summary>A command of the scheduled posts window that runs an action while it is enabled.</summary>
    public class Command : ICommand
    {
        private readonly Action<object> _execute;
        private bool _canExecute;

        public Command(Action<object> execute, bool canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public bool IsEnabled
        {
            get { return _canExecute; }
            set
            {
                _canExecute = value;
                CanExecuteChanged(this, EventArgs.Empty);
            }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
