/*
 * Exposes a chat's contact history as a command that is enabled while the store holds history for
 * that contact. Running it either brings the contact's open history window to the front or opens a
 * new one and registers it. The constructor subscribes to the store's history add and clear
 * events, and both events re-check enablement only for the chat's own contact id. Dispose detaches
 * those handlers, so it must be called when the command is no longer needed.
 */
using Localization = Locale.Localization;
using System;
using System.Windows;
using System.Windows.Input;
using DataStore.Operations;
using GUI.WPF.ContactHistory.View;
using Locale;
using ElleLia.Providers;

namespace GUI.WPF.Chat.Commands
{
    public class ShowHistoryCommand : ICommand, IDisposable
    {
        #region Public Events

        public event EventHandler CanExecuteChanged;

        #endregion

        #region Public Methods

        public ShowHistoryCommand(IAbstractChat chat)
        {
            _storage = ContactListMethods.Instance;
            _chat = chat;
            _storage.HistoryMap.HistoryAddEvent += HistoryObserver_HistoryAddEvent;
            _storage.HistoryMap.HistoryClearEvent += HistoryIsClear;
        }

        void HistoryIsClear(long idContact)
        {
            UpdateCommand(idContact);
        }

        void HistoryObserver_HistoryAddEvent(long idContact)
        {
            UpdateCommand(idContact);
        }

        private void UpdateCommand(long idContact)
        {
            // Events for other contacts are ignored, so unrelated history changes do not refresh
            // this command.
            if (_chat.ContactId == idContact)
            {
                CanExecuteChangedHandler();
            }
        }

        public bool CanExecute(object parameter)
        {
            return !_storage.IsHistoryEmpty(_chat.ContactId);
        }

        public void Execute(object parameter)
        {
            if (_chat.ContactId > -1)
            {
                // The shared static map holds one window per contact id; a window that is already
                // open is activated and set to the normal state instead of being opened a second
                // time.
                if(ContactHistoryWindow.OpenedHistoryWindows.ContainsKey(_chat.ContactId))
                {
                    ContactHistoryWindow.OpenedHistoryWindows[_chat.ContactId].Activate();
                    ContactHistoryWindow.OpenedHistoryWindows[_chat.ContactId].WindowState = WindowState.Normal;
                    return;
                }

                var wnd = new ContactHistoryWindow(_chat.ContactId);
                ContactHistoryWindow.OpenedHistoryWindows.Add(_chat.ContactId, wnd);
                wnd.Show();
                return;
            }

            // Reached only for a negative id, which means a chat not linked to a stored contact
            // and so with no history to show.
            MessageBox.Show(Localization.GetString("ContactHistoryExceptionMessage"), Localization.GetString("NoOptionCaption"), MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// method for changes of the current command
        /// </summary>
        void CanExecuteChangedHandler()
        {
            Action raise = () =>
                               {
                                   if (CanExecuteChanged != null)
                                       CanExecuteChanged(this, new EventArgs());
                               };
            // Raises the event directly when the invoker reports that no marshalling is needed,
            // and otherwise passes the raise to the invoker.
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(raise);
                return;
            }
            raise();
        }
        
        public void Dispose()
        {
            _storage.HistoryMap.HistoryAddEvent -= HistoryObserver_HistoryAddEvent;
            _storage.HistoryMap.HistoryClearEvent -= HistoryIsClear;
        }
        #endregion

        #region Private Fields

        private IAbstractChat _chat;
        private readonly ContactListMethods _storage;

        #endregion
    }
}
