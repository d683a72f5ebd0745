/*
 * Controls the conference action for one line: it is enabled only for an Active or Up line that
 * LinesManager allows to conference, and its menu item is hidden while the line is already in a
 * conference. Line state changes arrive through StateChanged, subscribed in the constructor, and
 * are re-raised as CanExecuteChanged on the UI dispatcher thread; the resulting CanExecute query
 * is also where the menu item's visibility is updated.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using CommunicationProviders;
using GUI.Calls.Factory;
using GUI.WPF.Controls.CallLineItem.ViewModel;
using ElleLia.Enums;

namespace GUI.WPF.Controls.CallLineItem.Commands
{
    [System.ComponentModel.LicenseProvider(typeof(licence))]
    public class ConferenceCommand : ICommand, IDisposable
    {
        private ILineState _lineState;
        private ICallConference _conference;
        private LineMenuItemViewModel _menuItem;

        public event EventHandler CanExecuteChanged = delegate { };

        public ConferenceCommand(ILineState lineState, ICallConference conference, LineMenuItemViewModel menuItem)
        {
            _lineState = lineState;
            _conference = conference;
            _menuItem = menuItem;
            _lineState.StateChanged += SateChanged;

        }

        private void SateChanged(object sender, LineStateArgs e) => CanExecuteChangedHanler();

        /// <summary>
        /// CanExecute has a side effect: each query sets the menu item's Visibility, so visibility
        /// follows state only when bindings re-query after CanExecuteChanged.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            bool can = CheckLineCanConference(_lineState.LineState);
            SetMmenuState(_lineState.LineState);
            return can;
        }

        private void SetMmenuState(EnuLineState state)
        {
            _menuItem.Visibility = IsConference(state)? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Conference and HoldConference both count as already conferenced.
        /// </summary>
        private static bool IsConference(EnuLineState state) => state == EnuLineState.Conference || state == EnuLineState.HoldConference;

        private bool CheckLineCanConference(EnuLineState lineState)
        {
            // Any other state, such as Free, returns false without asking LinesManager.
            if(lineState == EnuLineState.Active ||
               lineState == EnuLineState.Up)
            {
                if (!IsConference(lineState))
                {
                    return LinesManager.Instance.IsCanConference(_lineState.Line);
                }
            }
            return false;
        }

        public void Execute(object parameter) => _conference.Execute(_lineState.Line);

        private void CanExecuteChangedHanler()
        {
            Action action = () =>
            {
                CanExecuteChanged(this, new EventArgs());
            };

            if (Application.Current.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Application.Current.Dispatcher.Invoke(action);
                return;
            }
            action.Invoke();
        }

        /// <summary>
        /// Dispose only unsubscribes from the line state; CanExecuteChanged subscribers are kept.
        /// </summary>
        public void Dispose()
        {
            if(_lineState != null)
            {
                _lineState.StateChanged -= SateChanged;
            }
        }
    }
}
