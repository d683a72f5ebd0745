/*
 * Always-enabled command that opens a new AboutBox modally on each execution, so the call blocks
 * until the box is closed.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace GUI.WPF.Commands
{
    [LicenseProvider(typeof(licence))]
    public class ShowAboutBoxCommand : ICommand
    {
        public bool CanExecute(object parameter) => true;

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog();
        }

    }
}
