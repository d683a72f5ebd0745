/*
 * Always-enabled command that hands its AttendedTransfer to an ICallAttendedTransfersCommand when
 * executed; both come from the constructor and are not reassigned afterwards.
 */
using System;
using System.Windows.Input;
using CommunicationProviders.Providers.CounterPath;
using GUI.Calls.Factory;

namespace GUI.WPF.Controls.CallLineItem.Commands
{
    [System.ComponentModel.LicenseProvider(typeof(licence))]
    public class AttendedTransfersCommand : ICommand, IDisposable
    {
        private AttendedTransfer _attendedTransfer;
        private ICallAttendedTransfersCommand _transferCommand;

        public AttendedTransfersCommand(AttendedTransfer attendedTransfer, ICallAttendedTransfersCommand transferCommand)
        {
            _attendedTransfer = attendedTransfer;
            _transferCommand = transferCommand;
        }

        public bool CanExecute(object parameter) => true;

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            // A null transfer or null target command turns Execute into a no-op instead of
            // throwing.
            if (_attendedTransfer != null &&
                _transferCommand != null)
            {
                _transferCommand.Execute(_attendedTransfer);
            }
        }

        /// <summary>
        /// Dispose only drops CanExecuteChanged subscribers; the transfer objects are not disposed.
        /// </summary>
        public void Dispose() => CanExecuteChanged = null;
    }
}
