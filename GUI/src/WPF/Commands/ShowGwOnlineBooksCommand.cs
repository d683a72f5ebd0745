/*
 * Opens a single address-books window backed by a GroupWise account and Exchange accounts, and
 * enables the command only while either reports a connection. Status changes from both accounts
 * raise CanExecuteChanged, moved onto the UI dispatcher thread when they arrive elsewhere. Execute
 * builds the window and its presenter on first use and afterwards only brings that window forward;
 * its Closed handler clears the reference so the next Execute builds a fresh one.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using GUI.Accounts;
using GUI.WPF.Presenters;
using ElleLia.Common;

namespace GUI.WPF.Commands
{
    [LicenseProvider(typeof(licence))]
    public class ShowGwOnlineBooksCommand : ICommand
    {
        private readonly GroupWiseAccount _gwEngine;
        /// <summary>
        /// Null until the first Execute and again after the window closes; holds the one live
        /// window.
        /// </summary>
        private GroupWiseBooks _onlineAddressBooksForm;
        private readonly MsExchangeAccounts _exchangeEngine;

        public ShowGwOnlineBooksCommand(GroupWiseAccount gwEngine, MsExchangeAccounts exchangeEngine)
        {
            _exchangeEngine = exchangeEngine;
            _exchangeEngine.StatusChanged += ExchAndGWOnStatusChanged;
            _gwEngine = gwEngine;
            _gwEngine.StatusChanged += ExchAndGWOnStatusChanged;
        }

        private void ExchAndGWOnStatusChanged(object sender, EventArgs<string> eventArgs)
        {
            Action action = () =>
            {
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            };

            // When the status event arrives off the dispatcher thread, the raise is moved onto it
            // synchronously; with no current Application it runs on the caller's thread.
            if(Application.Current != null && 
               Application.Current.Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Application.Current.Dispatcher.Invoke(action);
                return;
            }
            action();
        }

        public bool CanExecute(object parameter)
        {
            return _gwEngine.IsConnected || _exchangeEngine.IsConnected;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            if (_onlineAddressBooksForm == null)
            {
                _onlineAddressBooksForm = new GroupWiseBooks();
                _onlineAddressBooksForm.Closed += AddressBooksForm_Closed;
                GroupWiseBooksPresenter gwbPresenter = new GroupWiseBooksPresenter(_onlineAddressBooksForm, _gwEngine, _exchangeEngine);

                _onlineAddressBooksForm.DataContext = gwbPresenter;

                _onlineAddressBooksForm.Show();
                return;
            }

            // An already active window is left as is; otherwise it is activated, shown and
            // restored from minimized.
            if (!_onlineAddressBooksForm.IsActive)
            {
                _onlineAddressBooksForm.Activate();
                _onlineAddressBooksForm.Show();
                if (_onlineAddressBooksForm.WindowState == WindowState.Minimized)
                {
                    _onlineAddressBooksForm.WindowState = WindowState.Normal;
                }
            }
        }

        void AddressBooksForm_Closed(object sender, EventArgs e)
        {
            _onlineAddressBooksForm.Closed -= AddressBooksForm_Closed;
            _onlineAddressBooksForm = null;
        }
    }
}
