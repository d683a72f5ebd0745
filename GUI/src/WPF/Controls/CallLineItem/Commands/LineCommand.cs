/*
 * Always-enabled command bound to a fixed line number; executing it reports a user click on that
 * line to LinesManager, ignoring the command parameter.
 */
using System;
using System.Windows;
using System.Windows.Input;
using CommunicationProviders;

namespace GUI.WPF.Controls.CallLineItem.Commands
{
    [System.ComponentModel.LicenseProvider(typeof(licence))]
    public class LineCommand : ICommand, IDisposable
    {
        private byte _line;

        public LineCommand(byte line) => _line = line;

        public bool CanExecute(object parameter) => true;

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter) => LinesManager.Instance.UserClickOnLine(_line);
        /// <summary>
        /// Dispose only clears CanExecuteChanged subscribers.
        /// </summary>
        public void Dispose() => CanExecuteChanged = null;
    }
}
