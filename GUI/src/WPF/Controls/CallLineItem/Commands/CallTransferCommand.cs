/*
 * Enables call transfer for one line only while the line is not free and the lines manager reports
 * that line as transferable. It subscribes to the line state's StateChanged in the constructor and
 * re-raises it as CanExecuteChanged on the UI dispatcher thread, so bound controls re-query
 * CanExecute; Dispose clears subscribers and unsubscribes.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using GUI.Calls.Factory;

namespace GUI.WPF.Controls.CallLineItem.Commands
{
    [System.ComponentModel.LicenseProvider(typeof(licence))]
    public class CallTransferCommand : ICommand, IDisposable
    {
        private ILineState _lineState;
        private ICallTransfer _callTransfer;

        public event EventHandler CanExecuteChanged = delegate { };

        public CallTransferCommand(ILineState lineState, ICallTransfer callTransfer)
        {
            _lineState = lineState;
            _callTransfer = callTransfer;
            _lineState.StateChanged += SateChanged;
        }

        private void SateChanged(object sender, LineStateArgs e) => CanExecuteHandler();

        public bool CanExecute(object parameter) => CheckCanCallTransfering(_lineState.LineState);

        /// <summary>
        /// A free line short-circuits to false without consulting LinesManager; any other state
        /// defers to IsCanTransfer for the line.
        /// </summary>
        private bool CheckCanCallTransfering(ElleLia.Enums.EnuLineState state)
        {
            if (state == ElleLia.Enums.EnuLineState.Free)
            {
                return false;
            }

            return CommunicationProviders.LinesManager.Instance.IsCanTransfer(_lineState.Line);
        }

        public void Execute(object parameter)
        {
            // With no ICallTransfer supplied, Execute does nothing.
            if (_callTransfer != null)
            {
                _callTransfer.Execute(_lineState.Line);
            }
        }

        public void Dispose()
        {
            CanExecuteChanged = null;
            if (_lineState != null)
            {
                _lineState.StateChanged -= SateChanged;
            }
        }

        private void CanExecuteHandler()
        {
            Action action = () =>
            {
                CanExecuteChanged(this, new EventArgs());
            };

            // Dispatcher.Invoke blocks the state-change thread until the UI thread has raised the
            // event.
            if (Application.Current.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Application.Current.Dispatcher.Invoke(action);
                return;
            }
            action.Invoke();
        }
    }
}
