using DataStore.Operations;
using GUI.Import;
using GWConnect2;
using Locale;
using Localization = Locale.Localization;
using NLog;
using ElleLia.Abstract;
using ElleLia.Common;
using ElleLia.EventArguments;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.EventArguments;
using GarviDex;
using GarviDex.Objects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GUI.Infrastructure;
using Tools;
using Tools.Common;
using ElleLia.Enums;

namespace GUI.Accounts
{
    /// <summary>
    /// Implements abstract class <see cref="MailAccount" /> for GroupWise
    /// </summary>
    public sealed class GroupWiseAccount : MailAccount, IDisposable
    {
        /// <summary>
        /// gets whether the GroupWise manager is connected
        /// </summary>
        public override bool IsConnected => GWManager.Instance.Connected;

        /// <summary>
        /// initializes configuration of the GroupWise account
        /// </summary>
        protected override void InitAccount()
        {
            var gwProfile = GUI.Infrastructure.GwtalkProfile.Instance.GroupWise.FirstOrDefault();

            if (gwProfile == null)
                return;

            OnlineBookOperations = new OnlineBookOperations();

            if (!GWManager.Instance.IsInitialized && gwProfile.Enabled)
            {
                var parameters = new GWAccountParameters(
                    gwProfile.Host,
                    gwProfile.Port.ToString(CultureInfo.InvariantCulture),
                    gwProfile.UserID,
                    gwProfile.Password,
                    gwProfile.UseSSL,
                    gwProfile.Version,
                    _proxy
                    );

                GWManager.Instance.Initialize(parameters);

                GWManager.Instance.ConnectChangedEvent += OnConnectChangedEvent;
                GWManager.Instance.OnDispose += ManagerOnDispose;
                GWManager.Instance.OnOnlineContactsSaveToStorage += OnlineBookOperations.SaveOnlineContact;
            }

            GWManager.Instance.OnlineABStatusChangedEvent += OnlineABStatusChangedEvent;
            OnlineBookOperations.OnSaveCompleted += GWManager.Instance.OnlineBookSaveToStorageCompleted;

            if (!string.IsNullOrEmpty(OnlineBooksConverted))
            {
                GUI.Infrastructure.GwtalkProfile.Instance.Profile.OnlineAddressBook = OnlineBooksConverted;
                GUI.Infrastructure.GwtalkProfile.Instance.Save();
            }

            string onlineBooks = GUI.Infrastructure.GwtalkProfile.Instance.Profile.OnlineAddressBook;
            if (onlineBooks.Length > 0)
            {
                List<string> idStatuses = MakeListOnlineAddressBook(onlineBooks);
                if (idStatuses.Count > 0)
                    GWManager.Instance.OnlineBooks.SetSyncStatus(idStatuses);
            }
        }

        /// <summary>
        /// raises when login successful
        /// </summary>
        private void OnConnectChangedEvent(object sender, EmailConnectEventArgs e)
        {
            SetMessageLog(e.LoginResult);

            if (IsConnected)
            {
                var onlineBooks = GUI.Infrastructure.GwtalkProfile.Instance.Profile.OnlineAddressBook;
                if (onlineBooks.Length > 0)
                {
                    List<string> idStatuses = MakeListOnlineAddressBook(onlineBooks);
                    if (idStatuses.Count > 0)
                        GWManager.Instance.OnlineBooks.SetSyncStatus(idStatuses);
                }
            }

            var gwAccountMail = GWManager.Instance.AccountInfo.EMail;
            var gwAccountName = GWManager.Instance.AccountInfo.Name;
            if (TorbeLioManager.GetUserEmailFromGWCollback != null)
            {
                TorbeLioManager.GetUserEmailFromGWCollback(gwAccountMail ?? string.Empty, gwAccountName ?? string.Empty);
            }

            OnStatusChanged(this, new ElleLia.Common.EventArgs<string>(e.LoginResult));
        }

        private void ManagerOnDispose(object sender, System.EventArgs e)
        {
            GWManager.Instance.OnDispose -= ManagerOnDispose;
            GWManager.Instance.ConnectChangedEvent -= OnConnectChangedEvent;
            GWManager.Instance.OnlineABStatusChangedEvent -= OnlineABStatusChangedEvent;
            GWManager.Instance.OnOnlineContactsSaveToStorage -= OnlineBookOperations.SaveOnlineContact;
            if (OnlineBookOperations!=null)
            OnlineBookOperations.OnSaveCompleted -= GWManager.Instance.OnlineBookSaveToStorageCompleted;

            if (IsConnected)
                SetMessageLog(Localization.GetString("GWLogout"));
        }

        private void OnlineABStatusChangedEvent(object sender, UpdatedABEventArgs e)
        {
            OnlineBookStatus updStatus;
            switch (GWManager.Instance.OnlineBooks[e.AddressBookId].Status)
            {
                case OnlineAddressBookStatus.Error:
                    updStatus = OnlineBookStatus.Error;
                    break;

                case OnlineAddressBookStatus.Deleting:
                    updStatus = OnlineBookStatus.Deleting;
                    break;

                case OnlineAddressBookStatus.Exists:
                    updStatus = OnlineBookStatus.NotAdded;
                    break;

                default:
                    throw new Exception("Unknown status type");
            }
            OnAddressBookStatusChanged(this, new MailStatusEventArgs(e.AddressBookId, updStatus));
        }

        /// <summary>
        /// reconnects the account
        /// </summary>
        public override void Reconnect()
        {
            SetOffline();
            _previousStatusMessage = string.Empty;
            SetOnline();
        }

        /// <summary>
        /// sets account status offline
        /// </summary>
        public override void SetOffline()
        {
            if (!GWManager.Instance.IsInitialized)
                return;

            try
            {
                GWManager.Instance.IsSetOffline = true;
                if (IsConnected)
                    GWManager.Instance.Logout();
            }
            catch (Exception exception)
            {
                RLogger.Log(LogLevel.Error, exception);
            }
        }

        /// <summary>
        /// sets account status online
        /// </summary>
        public override void SetOnline()
        {
            if (!GWManager.Instance.IsInitialized || !GUI.Infrastructure.GwtalkProfile.Instance.CanEnableAccounts)
                return;
            try
            {
                GWManager.Instance.IsSetOffline = false;
                var gWAccount = GUI.Infrastructure.GwtalkProfile.Instance.Profile.GwList.FirstOrDefault();
                if (gWAccount != null && gWAccount.Enabled)
                {
                    if (!IsConnected)
                    {
                        GWManager.Instance.Login();
                    }
                }
            }
            catch (Exception exception)
            {
                RLogger.Log(LogLevel.Error, exception);
            }
        }

        /// <summary>
        /// sets the account status
        /// </summary>
        /// <param name="imStatus">changing account status</param>
        public override void SetStatus(EnuBuddyStatus imStatus)
        {
            GWManager.Instance.setStatus(imStatus);
        }

        /// <summary>
        /// recreates account
        /// </summary>
        public override void RecreateAccount()
        {
            ShutDown();
            Init();
        }

        /// <summary>
        /// shuts down the account
        /// </summary>
        protected override void ShutDown()
        {
            if (GWManager.Instance.IsInitialized)
                GWManager.Instance.Dispose();
        }

        public override void UpdateOnlineBook(string id)
        {
            if (IsConnected)
                GWManager.Instance.UpdateOnlineAddressBook(id);
        }

        public override async void SetOnlineAddressBooks(IList<AddressBookInfo> newOnlineAddressBookList)
        {
            await SetOnlineAddressBooksAsync(newOnlineAddressBookList);
        }

        public async Task SetOnlineAddressBooksAsync(IList<AddressBookInfo> newOnlineAddressBookList)
        {
            await Task.Run(() => this.OnlineBookOperations.UpdateOnlineAddressBookList(newOnlineAddressBookList, CategoryType.gwonlineab));
            await Task.Run(() => this.SaveOnlineAddressBookAsync(newOnlineAddressBookList));
        }

        private void SaveOnlineAddressBookAsync(IList<AddressBookInfo> newOnlineAddressBookList)
        {
            var notAddedBooks = OnlineBookOperations.NotAddedBooks;

            //Leave in list only books which are added successfully
            newOnlineAddressBookList = newOnlineAddressBookList.Except(notAddedBooks).ToList();

            SaveOnlineAddressBookList(newOnlineAddressBookList);
            var onlineBookIdsList = newOnlineAddressBookList.Select(book => book.Id).ToList();

            GWManager.Instance.OnlineBooks.SetSyncStatus(onlineBookIdsList);
            GWManager.Instance.UpdateOnlineAddressBooks();

            //show message which books are not added
            if (notAddedBooks.Count > 0)
            {
                var notAddedNames = notAddedBooks.Select(na => na.Name);
                var message = GenerateMessageForNotAddedBooks(notAddedNames);
                MessageBox.Show(message);
            }
        }

        protected override string GenerateMessageForNotAddedBooks(IEnumerable<string> names)
        {
            string message;
            if (names.Count() > 1)
            {
                var nnames = string.Join("\n", names.ToArray());
                message = string.Format(Localization.GetString("GW_SeveralBooksNotAdded"), nnames);
                message = string.Format("{0}{1}{2}", message, Environment.NewLine, Localization.GetString("GW_ConsultWithAdmin"));
            }
            else
            {
                message = string.Format(Localization.GetString("GW_BookIsNotAdded"), names.FirstOrDefault());
                message = string.Format("{0}{1}{2}", message, Environment.NewLine, Localization.GetString("GW_ConsultWithAdminForBook"));
            }
            return message;
        }

        public override void SaveOnlineAddressBookList(IEnumerable<AddressBookInfo> newOnlineAddressBookList)
        {
            //save address book with its status in profile
            GUI.Infrastructure.GwtalkProfile.Instance.Profile.OnlineAddressBook = GetOnlineAddressBookAsString(newOnlineAddressBookList);
            GUI.Infrastructure.GwtalkProfile.Instance.Save();
            WinRegistry.SetRegKey(@"Software\Jalrivia\GWTalk", "GWOnlineBooks", GUI.Infrastructure.GwtalkProfile.Instance.Profile.OnlineAddressBook);
        }
    }
}
