/*
 * A WPF command whose execution asks its ContactHistoryViewModel to apply the week filter. It
 * reports itself executable at all times and never raises CanExecuteChanged.
 */
using GUI.WPF.ContactHistory.ViewModel;
using System;
using System.Windows.Input;

namespace GUI.WPF.ContactHistory.Commands
{
    public class WeekSelectedCommand : ICommand
    {
        private ContactHistoryViewModel _contactHistory;

        public WeekSelectedCommand(ContactHistoryViewModel contactHistory)
        {
            // An empty handler keeps the event non-null, so it can be raised without a null check.
            CanExecuteChanged = delegate
            {
            };
            _contactHistory = contactHistory;
        }


        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            _contactHistory.SelectWeekFilter();
        }
    }
}
