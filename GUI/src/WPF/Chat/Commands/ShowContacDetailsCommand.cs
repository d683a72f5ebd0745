/*
 * Opens the details of the chat's contact or, when the chat has no stored contact yet, starts
 * adding one from the chat's remote address and type. In that second path, a subscription to the
 * contact store's update event copies the new contact's id and display name back into the chat.
 * The handler removes itself after it copies a contact, and Dispose also removes it.
 */
using System;
using System.Linq;
using System.Windows.Input;
using DataStore.Operations;
using ElleLia.Providers;

namespace GUI.WPF.Chat.Commands
{
    public class ShowContacDetailsCommand : ICommand, IDisposable
    {
        #region Public Events

        public event EventHandler CanExecuteChanged = (sender, e) => { };

        #endregion

        #region Public Methods

        public ShowContacDetailsCommand(IAbstractChat chat)
        {
            _storage = DataStore.Operations.ContactListMethods.Instance;
            _chat = chat;
        }

        public bool CanExecute(object parameter)
        {
            return !_storage.IsContactOnline(_chat.ContactId);
        }

        public void Execute(object parameter)
        {
            // A negative id means the chat is not linked to a stored contact; with a known id the
            // method returns before reaching the add path.
            if (_chat.ContactId > -1)
            {
                if (!_storage.IsContactOnline(_chat.ContactId))
                {
                    ContactDetails.ContactDetailsForm.EditContact(_chat.ContactId);
                }   
                return;
            }

            // Removing before adding keeps repeated executions from stacking duplicate handlers,
            // so each update is handled once.
            DataStore.Operations.ContactListMethods.Instance.ContactsUpdatedEvent -= OnContactsUpdatedEvent;
            DataStore.Operations.ContactListMethods.Instance.ContactsUpdatedEvent += OnContactsUpdatedEvent;   
            ContactDetails.ContactDetailsForm.AddUnknownContactWithBuddyFromChat(_chat.RemoteAddress, _chat.Type, -1);
        }

        private void OnContactsUpdatedEvent(object sender, DataStore.ContactsEventArgs e)
        {
            // Only the first contact of the update is used, and the handler unsubscribes only once
            // that contact and the chat are both present; an empty update leaves it waiting for
            // the next one.
            var contact = e.DataList.FirstOrDefault();
            if (_chat == null || contact == null)
            {
                return;
            }
            _chat.RemoteName = contact.Display_Name;
            _chat.ContactId = contact.Id;
            DataStore.Operations.ContactListMethods.Instance.ContactsUpdatedEvent -= OnContactsUpdatedEvent;
        }

        public void Dispose()
        {
            DataStore.Operations.ContactListMethods.Instance.ContactsUpdatedEvent -= OnContactsUpdatedEvent;
            _chat = null;
        }

        #endregion

        #region Private Fields

        private IAbstractChat _chat;
        private readonly DataStore.Operations.ContactListMethods _storage;

        #endregion
    }
}
