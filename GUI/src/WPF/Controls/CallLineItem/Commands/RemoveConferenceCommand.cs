/*
 * Ends a conference on one line: enabled and visible only while the line is in Conference or
 * HoldConference, and executing it passes the line to the supplied ICallConference. StateChanged
 * from the line state, subscribed in the constructor, is re-raised as CanExecuteChanged on the UI
 * dispatcher thread, and each CanExecute query updates the menu item's visibility to match.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using GUI.Calls.Factory;
using GUI.WPF.Controls.CallLineItem.ViewModel;
using ElleLia.Enums;

namespace GUI.WPF.Controls.CallLineItem.Commands
{
    [System.ComponentModel.LicenseProvider(typeof(licence))]
    public class RemoveConferenceCommand: ICommand, IDisposable
    {
        private ILineState _lineState;
        private ICallConference _conferenceCommand;
        private LineMenuItemViewModel _menuItem;

        public event EventHandler CanExecuteChanged = delegate { };

        public RemoveConferenceCommand(ILineState lineState, ICallConference conferenceCommand, LineMenuItemViewModel menuItem)
        {
            _lineState = lineState;
            _menuItem = menuItem;
            _conferenceCommand = conferenceCommand;
            _lineState.StateChanged += SateChanged;
        }

        private void SateChanged(object sender, LineStateArgs e) => CanExecuteChangedHandler();

        public bool CanExecute(object parameter)
        {
            var can = CheckLineCanRemoveConference(_lineState.LineState);
            SetMenuItemState(_lineState.LineState);
            return can;
        }

        /// <summary>
        /// The same state test drives both enablement and visibility, so after a query an enabled
        /// command always has a visible menu item.
        /// </summary>
        private bool CheckLineCanRemoveConference(EnuLineState state) => state == EnuLineState.Conference || state == EnuLineState.HoldConference;
        private void SetMenuItemState(EnuLineState state) => _menuItem.Visibility = CheckLineCanRemoveConference(state)? Visibility.Visible : Visibility.Collapsed;

        public void Execute(object parameter)
        {
            // A null ICallConference makes Execute a no-op.
            if (_conferenceCommand != null)
            {
                _conferenceCommand.Execute(_lineState.Line);
            }
        }

        private void CanExecuteChangedHandler()
        {
            Action action = new Action(() => { CanExecuteChanged(this, new EventArgs()); });

            // Invoke runs synchronously, so the state-change thread waits for the UI thread.
            if (Application.Current.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Application.Current.Dispatcher.Invoke(action);
                return;
            }
            action.Invoke();
        }

        /// <summary>
        /// Dispose clears CanExecuteChanged subscribers and detaches from StateChanged.
        /// </summary>
        public void Dispose()
        {
            CanExecuteChanged = null;
            _lineState.StateChanged -= SateChanged;
        }
    }
}
