/*
 * Connects the mail account layer to the process-wide ExchangeManager singleton for the first
 * Exchange account in the user profile. InitAccount builds connection parameters, logs in, and
 * wires manager events: connection changes, online address book status, and saving contacts to
 * storage. ManagerOnDispose removes that wiring when the manager is disposed. Connection results
 * are logged and raised as status changes, and the account reconnects on its own unless it was set
 * offline. Online address book choices are stored on a thread-pool thread and kept in both the
 * profile and the registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataStore.Operations;
using GUI.Import;
using GUI.Infrastructure;
using Locale;
using Localization = Locale.Localization;
using MsExchangeDriver;
using ElleLia.Abstract;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.EventArguments;
using ElleLia.NetStatus;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.EventArguments;
using GarviDex.Objects;
using Tools.Common;

namespace GUI.Accounts
{
    public class MsExchangeAccounts : MailAccount
    {
        /// <summary>
        /// Built in InitAccount from the first Exchange profile entry and passed to
        /// ExchangeManager.Initialize.
        /// </summary>
        private ExchangeAccountParameters _accountParameters;

        public override bool IsConnected
        {
            get
            {
                // Connection state lives in the singleton manager, so every instance of this class
                // reports the same value.
                return ExchangeManager.Instance.Connected;
            }
        }

        protected override void InitAccount()
        {
            // Only the first configured Exchange account is used. With an empty list the method
            // returns and nothing is wired.
            var account = GwtalkProfile.Instance.Profile.MsExchangeList.FirstOrDefault();

            if (account == null)
            {
                return;
            }

            // Parameters and handlers are set up only when the manager is not yet connected and
            // the account is enabled.
            if (!ExchangeManager.Instance.Connected && account.Enabled)
            {
                _accountParameters = new ExchangeAccountParameters(account.URL, account.EmailAutodisovery,
                    account.UserID, account.Password, account.Domain,
                    account.AutoDiscovery, account.UserAndPwdIsEnabled, account.Version, _proxy);

                ExchangeManager.Instance.Initialize(_accountParameters);
                // Removing the handler before adding it keeps one subscription even when
                // InitAccount runs again, for example after RecreateAccount.
                ExchangeManager.Instance.ConnectChangedEvent -= OnConnectChangedEvent;
                ExchangeManager.Instance.ConnectChangedEvent += OnConnectChangedEvent;
                ExchangeManager.Instance.OnDispose += ManagerOnDispose;

                // A new OnlineBookOperations is made for each setup. Contacts the manager loads go
                // to SaveOnlineContact, and its completion is reported back to the manager.
                OnlineBookOperations = new OnlineBookOperations();
                ExchangeManager.Instance.OnlineABStatusChangedEvent += OnlineABStatusChangedEvent;
                ExchangeManager.Instance.OnOnlineContactsSaveToStorage += OnlineBookOperations.SaveOnlineContact;
                OnlineBookOperations.OnSaveCompleted += ExchangeManager.Instance.OnlineBookSaveToStorageCompleted;

                // Restores the sync flags of books saved in the profile string. An empty string,
                // or a list that parses to no ids, leaves the flags untouched.
                string onlineBooks = GwtalkProfile.Instance.Profile.OnlineAddressBookExchange;
                if (onlineBooks.Length > 0)
                {
                    var list = MakeListOnlineAddressBook(onlineBooks);
                    if (list.Count > 0)
                    {
                        ExchangeManager.Instance.OnlineBooks.SetSyncStatus(list);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the manager is disposed and detaches the handlers that InitAccount attached,
        /// so a later InitAccount starts from a clean set.
        /// </summary>
        void ManagerOnDispose(object sender, EventArgs e)
        {
            ExchangeManager.Instance.OnDispose -= ManagerOnDispose;
            ExchangeManager.Instance.OnlineABStatusChangedEvent -= OnlineABStatusChangedEvent;
            ExchangeManager.Instance.OnOnlineContactsSaveToStorage -= OnlineBookOperations.SaveOnlineContact;
            if (OnlineBookOperations != null)
            {
                OnlineBookOperations.OnSaveCompleted -= ExchangeManager.Instance.OnlineBookSaveToStorageCompleted;

            }

            // The E0017 message is logged only while the manager still reports a connection.
            if (IsConnected)
            {
                SetMessageLog(Localization.GetString("E0017"));
            }

        }

        private void OnlineABStatusChangedEvent(object sender, UpdatedABEventArgs e)
        {
            OnlineBookStatus status;
            // Maps the manager's book state to the UI state: Offline→Off, Updating→Loading,
            // Online→Synchronized. Any other value throws.
            switch (ExchangeManager.Instance.OnlineBooks[e.AddressBookId].Status)
            {
                case OnlineAddressBookStatus.Offline:
                    status = OnlineBookStatus.Off;
                    break;
                case OnlineAddressBookStatus.Updating:
                    status = OnlineBookStatus.Loading;
                    break;
                case OnlineAddressBookStatus.Online:
                    status = OnlineBookStatus.Synchronized;
                    break;
                default:
                    throw new Exception("UnknownStatus");
            }

            OnAddressBookStatusChanged(this, new MailStatusEventArgs(e.AddressBookId, status));
        }

        /// <summary>
        /// Handles each connect or disconnect reported by the manager. It logs the login result and
        /// re-applies the saved book sync flags on success. It then always raises StatusChanged
        /// with the login result.
        /// </summary>
        private void OnConnectChangedEvent(object sender, EmailConnectEventArgs e)
        {
            SetMessageLog(e.LoginResult);

            if (IsConnected)
            {
                string onlineBooks = GwtalkProfile.Instance.Profile.OnlineAddressBookExchange;
                if (onlineBooks.Length > 0)
                {
                    var list = MakeListOnlineAddressBook(onlineBooks);
                    if (list.Count > 0)
                    {
                        ExchangeManager.Instance.OnlineBooks.SetSyncStatus(list);
                    }
                }
            }

            OnStatusChanged(this, new EventArgs<string>(e.LoginResult));

            // Automatic retry: it reconnects only if the connection dropped without an explicit
            // offline request and the network is available. Without the IsSetOffline check, a user
            // logout would log straight back in.
            if (!IsConnected && !ExchangeManager.Instance.IsSetOffline && NetworkStatus.Instance.IsAvailable)
            {
                SetOnline();
            }
        }

        public override void SetOnline()
        {

            var account = GwtalkProfile.Instance.Profile.MsExchangeList.FirstOrDefault();

            if (account == null)
            {
                return;
            }

            try
            {
                // Clearing the flag before Login lets the retry in OnConnectChangedEvent work
                // again after an earlier SetOffline.
                ExchangeManager.Instance.IsSetOffline = false;
                if (account.Enabled && (!IsConnected))
                {
                    ExchangeManager.Instance.Login();
                }
            }
            catch (Exception e)
            {
                // A login failure is logged and not rethrown, so callers such as Reconnect carry
                // on.
                RLogger.Log(NLog.LogLevel.Error, e);
            }

        }

        public override void SetOffline()
        {
            ExchangeManager.Instance.Logout();
        }

        public override void Reconnect()
        {
            SetOffline();
            // The stored previous status message is cleared between logout and login.
            _previousStatusMessage = string.Empty;
            SetOnline();
        }

        public override void RecreateAccount()
        {
            // The manager is disposed before Init runs, so the account is set up again from the
            // current profile.
            ShutDown();
            Init();
        }

        public override void UpdateOnlineBook(string id)
        {
            if (IsConnected)
            {
                ExchangeManager.Instance.UpdateOnlineAddressBook(id);
            }
        }

        public override void SetStatus(EnuBuddyStatus imStatus)
        {
            ExchangeManager.Instance.SetStatus(imStatus);
        }

        /// <summary>
        /// Starts the async version and returns to the caller before it finishes.
        /// </summary>
        public override async void SetOnlineAddressBooks(IList<AddressBookInfo> newOnlineAddressBookList)
        {
            await SetOnlineAddressBooksAsync(newOnlineAddressBookList);
        }

        public async System.Threading.Tasks.Task SetOnlineAddressBooksAsync(IList<AddressBookInfo> newOnlineAddressBookList)
        {
            // The two steps must run in this order, because SaveOnlineAddressBookAsync reads
            // NotAddedBooks, which the update step produces.
            await System.Threading.Tasks.Task.Run(() => OnlineBookOperations.UpdateOnlineAddressBookList(newOnlineAddressBookList, CategoryType.exchangeonlineab));

            await System.Threading.Tasks.Task.Run(() => SaveOnlineAddressBookAsync(newOnlineAddressBookList));
        }

        private void SaveOnlineAddressBookAsync(IList<AddressBookInfo> newOnlineAddressBookList)
        {
            var nonAdded = OnlineBookOperations.NotAddedBooks;

            // Books that the update could not add are dropped before saving, so only books that
            // were accepted are stored and synced.
            newOnlineAddressBookList = newOnlineAddressBookList.Except(nonAdded).ToList();

            SaveOnlineAddressBookList(newOnlineAddressBookList);

            // The kept books are marked for sync by id, then a refresh of the online books is
            // started.
            var books = newOnlineAddressBookList.Select(book => book.Id).ToList();
            ExchangeManager.Instance.OnlineBooks.SetSyncStatus(books);
            ExchangeManager.Instance.UpdateOnlineAddressBooks();

            // The user is shown the names of any books that were not added.
            if (nonAdded.Count > 0)
            {
                string notAddedMessage = GenerateMessageForNotAddedBooks(nonAdded.Select(na => na.Name));
                MessageBox.Show(notAddedMessage);
            }
        }

        protected override void ShutDown()
        {
            ExchangeManager.Instance.Dispose();
        }

        /// <summary>
        /// Example: names "A" and "B" produce E0019 formatted with "A,B", a newline, then E0020.
        /// With one name, E0021 and E0022 are used. An empty sequence also takes the single-name
        /// branch, with a null name.
        /// </summary>
        protected override string GenerateMessageForNotAddedBooks(IEnumerable<string> names)
        {
            string message;
            if (names.Count() > 1)
            {
                string namesBuffer = string.Join(",", names.ToArray());
                message = string.Format(Localization.GetString("E0019"), namesBuffer);
                message = String.Format("{0}{1}{2}", message, Environment.NewLine, Localization.GetString("E0020"));
            }
            else
            {
                message = string.Format(Localization.GetString("E0021"), names.FirstOrDefault());
                message = String.Format("{0}{1}{2}", message, Environment.NewLine, Localization.GetString("E0022"));
            }
            return message;
        }

        /// <summary>
        /// The list is written to the profile, which is then saved and mirrored to the registry
        /// value online_ab_exchange.
        /// </summary>
        public override void SaveOnlineAddressBookList(IEnumerable<AddressBookInfo> newOnlineAddressBookList)
        {
            GwtalkProfile.Instance.Profile.OnlineAddressBookExchange = GetOnlineAddressBookAsString((newOnlineAddressBookList));
            GwtalkProfile.Instance.Save();
            WinRegistry.SetRegKey(@"Software\GWTalk\mailint\mailbox",
                   "online_ab_exchange",
                   GwtalkProfile.Instance.Profile.OnlineAddressBookExchange);
        }
    }

}
