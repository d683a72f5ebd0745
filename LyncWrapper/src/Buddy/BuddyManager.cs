/*
 * Loads the signed-in user's contact list and subscribes to their presence. LoadContacts runs only
 * while connected. Its asynchronous result is stored, a presence subscription is requested for all
 * contact URIs, and LyncWorker then raises the loaded event.
 */
using LyncWrapper.Account;
using LyncWrapper.Args;
using LyncWrapper.JSON;
using System;
using System.Linq;

namespace LyncWrapper.Buddy
{
    public class BuddyManager
    {
        Account.Account _account;
        Contact[] _contacts;
        /// <summary>
        /// Starts at 1 and rises by one after each successful load; its text is sent with the
        /// subscription, so the first load sends "1" and the second "2".
        /// </summary>
        private int duration = 1;

        public BuddyManager(Account.Account account)
        {
            _account = account;

            if (_account == null) {
                throw new ArgumentNullException("Account can't be null");
            }
        }

        /// <summary>
        /// Load contacts async. If user has been connected by Sing In
        /// </summary>
        public void LoadContacts()
        {
            if (_account.IsConnected() == false)
            {
                return;
            }

            _account.ApplicationData.REST.GetContactsAsync(_account.ApplicationData.Application._embedded.people._links.myContacts.href, ContactsLoaded);
        }

        /// <summary>
        /// Getter for Buddy Contact list. Use LoadContacts and after then Account.Events.ContactsLoaded for getting results
        /// </summary>
        public Contact[] GetContacts
        {
            // Null until the first successful load; each later load replaces the whole array.
            get { return _contacts; }
        }

        private void ContactsLoaded(Contact[] contacts)
        {
            // A null result leaves the previous list and the counter unchanged and raises no
            // event.
            if (contacts == null)
            {
                return;
            }

            _contacts = contacts;
            // The null callback means the outcome of the subscription is never observed.
            _account.ApplicationData.REST.PresenceSubscriptionAsync(_account.ApplicationData.Application._embedded.people._links.presenceSubscriptions.href, contacts.Select(s => s.uri).ToList(), duration.ToString(), null);
            duration++;
            LyncWorker.RaiseContactsLoaded(_account, new ContactsLoadedArgs(contacts.ToArray()));
        }
    }
}
