/*
 * Shows the VisualLogWindow, reusing an open one found in the application's window list or
 * creating a new one when none exists.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.VisualLog;

namespace GUI.WPF.Commands
{
    [LicenseProvider(typeof(licence))]
    public class ShowVisualLoggerCommand : ICommand
    {
        public bool CanExecute(object parameter) => true;

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            VisualLogWindow _visualLoggerForm = Application.Current.Windows.OfType<VisualLogWindow>().FirstOrDefault();
            if (_visualLoggerForm != null)
            {
                _visualLoggerForm.Show();
                _visualLoggerForm.Activate();
                // Toggling Topmost on and off pulls the reused window in front of other windows
                // without leaving it pinned on top.
                _visualLoggerForm.Topmost = true;
                _visualLoggerForm.Topmost = false;
            }
            else
            {
                VisualLogWindow visualLoggerForm = new VisualLogWindow();
                visualLoggerForm.Show();
            }
        }
    }
}
