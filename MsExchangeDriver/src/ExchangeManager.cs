using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using NLog;
using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.EventArguments;
using ElleLia.SocialMedia.EventArguments;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventArguments;
using ElleLia.SoapEngine.EventHandlers;
using ElleLia.SoapEngine.Interfaces;

namespace MsExchangeDriver
{
    /// <summary>
    /// The user's Exchange mailbox: sign-in, the address books (listed for the online books and
    /// read into the contact list), the mail folders, and the history (calls, SMS, IM sessions,
    /// group chats, tweets) written as items into the folders the settings name.
    /// </summary>
    public class ExchangeManager : IEnvironmentDriver
    {
        private const string RDefaultFolderId = "inbox";

        /// <summary>Owner of the Exchange books: the store files any owner but GroupWise as an Exchange book.</summary>
        private const AddressBookOwner RExchangeOwner = AddressBookOwner.Exchange;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static ExchangeManager _instance;

        private readonly object _syncLock = new object();
        private ExchangeAccountParameters _parameters;
        private ExchangeWebClient _client;
        private ExchangeAccountInfo _accountInfo = new ExchangeAccountInfo();
        private OnlineAddressBookSOAP _onlineBooks = new OnlineAddressBookSOAP();
        private readonly FolderSettingController _folderSettingController = new FolderSettingController();
        private bool _connected;

        public event EventHandler<EmailConnectEventArgs> ConnectChangedEvent;
        public event EventHandler<EmailConnectEventArgs> AccountCheckCompleted;
        public event EventHandler OnDispose;
        public event EventHandler<UpdatedABEventArgs> OnlineABStatusChangedEvent;
        public event EventHandler<OnlineBookInfoArgs> OnOnlineContactsSaveToStorage;
        public event EventHandler<GetAddressBookNameListEventArgs> GetAddressBookNameListCompletedEvent;
        public event EventHandler<ContactsLoadFromAddressBookArgs> ContactsLoadFromAddressBookEvent;
        public event EventHandler<MailFolderArgs> GetFoldersEvent;

        public event EventHandler AllSmsSynchCompleted;
        public event EventHandler AllCallEventSynchCompleted;
        public event EventHandler AllImEventSynchCompleted;
        public event EventHandler AllGChatEventSynchCompleted;
        public event EventHandler<ExternalSynchArgs> MessageSyncEvent;
        public event EventHandler<ExternalSynchArgs> ImMessageSyncEvent;
        public event EventHandler<ExternalSynchArgs> SMSMessageSyncEvent;
        public event EventHandler<ExternalSynchArgs> GroupChatMessageSyncEvent;

        protected ExchangeManager()
        {
        }

        public static ExchangeManager Instance
        {
            get { return _instance ?? (_instance = new ExchangeManager()); }
        }

        #region Account

        public void Initialize(ExchangeAccountParameters parameters)
        {
            _parameters = parameters;
            _client = new ExchangeWebClient(parameters);
        }

        public bool Connected
        {
            get { return _connected; }
        }

        public bool IsSetOffline { get; set; }

        public IBaseAccountInfo AccountInfo
        {
            get { return _accountInfo; }
        }

        /// <summary>
        /// Signs in on a worker; ConnectChangedEvent tells the result.
        /// </summary>
        public void Login()
        {
            ExchangeWebClient client = _client;
            if (client == null)
            {
                return;
            }

            Task.Factory.StartNew(() => Login(client));
        }

        private void Login(ExchangeWebClient client)
        {
            string result;
            try
            {
                if (!_parameters.IsValidParameters())
                {
                    throw new InvalidOperationException("the server address or the user is not set");
                }

                XElement account = client.Get("account");
                _accountInfo = new ExchangeAccountInfo { EMail = (string)account.Attribute("email"), Name = (string)account.Attribute("name") };
                _connected = true;
                result = string.Format(CultureInfo.InvariantCulture, "Exchange: connected as {0}", _accountInfo.EMail);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                _connected = false;
                result = "Exchange: " + ex.Message;
            }

            Raise(ConnectChangedEvent, new EmailConnectEventArgs(result, _connected));
        }

        public void Logout()
        {
            IsSetOffline = true;
            if (!_connected)
            {
                return;
            }

            _connected = false;
            Raise(ConnectChangedEvent, new EmailConnectEventArgs("Exchange: disconnected", false));
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    if (!Connected)
                    {
                        IsSetOffline = false;
                        Login();
                    }
                    break;
                case EnuBuddyStatus.OFFLINE:
                    if (Connected)
                    {
                        Logout();
                    }
                    break;
            }
        }

        public void Dispose()
        {
            IsSetOffline = true;
            _connected = false;
            _client = null;
            _onlineBooks = new OnlineAddressBookSOAP();
            Raise(OnDispose, EventArgs.Empty);
        }

        #endregion

        #region Address books

        public AbstractOnlineAddressBooks OnlineBooks
        {
            get { return _onlineBooks; }
        }

        public void GetAddressBookNameListAsync()
        {
            Task.Factory.StartNew(delegate
            {
                var books = new List<AddressBookInfo>();
                try
                {
                    books.AddRange(_client.Get("addressbooks").Elements("addressBook")
                        .Select(b => new AddressBookInfo((string)b.Attribute("id"), (string)b.Attribute("name"), RExchangeOwner)));
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
                Raise(GetAddressBookNameListCompletedEvent, new GetAddressBookNameListEventArgs(books));
            });
        }

        public void UpdateOnlineAddressBooks()
        {
            foreach (OnlineAddressBook book in _onlineBooks.Books.ToList())
            {
                UpdateOnlineAddressBook(book.Id);
            }
        }

        /// <summary>
        /// Reads the contacts of an address book and hands them on to be saved.
        /// </summary>
        public bool UpdateOnlineAddressBook(string id)
        {
            OnlineAddressBook book = _onlineBooks[id];
            if (!Connected || book == null)
            {
                return false;
            }

            SetBookStatus(book, OnlineAddressBookStatus.Updating);
            Task.Factory.StartNew(delegate
            {
                try
                {
                    List<ContactImportInformation> contacts = _client.Get("addressbooks/" + Uri.EscapeDataString(book.Id)).Elements("contact")
                        .Select(c => new ContactImportInformation(GetContactInfo(c), null)).ToList();
                    Raise(OnOnlineContactsSaveToStorage, new OnlineBookInfoArgs(contacts, book.Id));
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                    SetBookStatus(book, OnlineAddressBookStatus.Offline);
                }
            });
            return true;
        }

        public void OnlineBookSaveToStorageCompleted(object sender, OnlineBookInfoArgs args)
        {
            OnlineAddressBook book = _onlineBooks[args.OnlineBookId];
            if (book != null)
            {
                SetBookStatus(book, OnlineAddressBookStatus.Online);
            }
        }

        private void SetBookStatus(OnlineAddressBook book, OnlineAddressBookStatus status)
        {
            book.Status = status;
            Raise(OnlineABStatusChangedEvent, new UpdatedABEventArgs(book.Id));
        }

        /// <summary>
        /// The contact's fields under the names the contact store reads; the item id is kept as
        /// the provider id and as the id that matches the contact again on the next update.
        /// </summary>
        private static Dictionary<string, string> GetContactInfo(XElement contact)
        {
            var info = contact.Elements("field").ToDictionary(f => (string)f.Attribute("name"), f => f.Value);
            info[FieldsForImport.RFieldProviderId] = (string)contact.Attribute("id");
            info["idgroupwise"] = (string)contact.Attribute("id");
            return info;
        }

        #endregion

        #region Folders

        public IConfigFolders CallsFolder
        {
            get { return _folderSettingController.ConfigFolders; }
            set { _folderSettingController.UpdateFoldersSettings(value); }
        }

        public void GetFolderList()
        {
            Task.Factory.StartNew(delegate
            {
                var folders = new List<MailFolder>();
                try
                {
                    folders = ReadFolders(_client.Get("folders"), null);
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
                Raise(GetFoldersEvent, new MailFolderArgs(folders));
            });
        }

        private static List<MailFolder> ReadFolders(XElement parentElement, MailFolder parent)
        {
            var folders = new List<MailFolder>();
            foreach (XElement element in parentElement.Elements("folder"))
            {
                var folder = new MailFolder((string)element.Attribute("id"), (string)element.Attribute("name"), parent);
                folder.Childrens = ReadFolders(element, folder);
                folders.Add(folder);
            }
            return folders;
        }

        public bool RemoteStorageIsActive()
        {
            return Connected;
        }

        #endregion

        #region Synchronization

        public void PutSmsToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeSmsMessage> args)
        {
            Synchronize(args.Messages, sms => FolderId(f => f.SmsFolderId),
                sms => Item("sms", string.Format(CultureInfo.InvariantCulture, "SMS {0} {1}", sms.Name, sms.PhoneNumber), sms.Time, sms.Content),
                sms => Raise(SMSMessageSyncEvent, new ExternalSynchArgs(true, new List<long> { sms.ID })),
                () => Raise(AllSmsSynchCompleted, EventArgs.Empty));
        }

        public void PutCallToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeCallMessage> args)
        {
            Synchronize(args.Messages.Where(c => c.NeedSync), call => FolderId(f => CallFolderId(f, call.TypeCall)),
                call => Item("call", string.Format(CultureInfo.InvariantCulture, "{0} call {1} {2}", call.TypeCall, call.RemoteName, call.PhoneNumber), call.Begin,
                    string.Format(CultureInfo.InvariantCulture, "Duration: {0} s{1}{2}", call.Duration, Environment.NewLine, call.Note)),
                call => Raise(MessageSyncEvent, new ExternalSynchArgs(true, new List<long> { call.CallIDPhone })),
                () => Raise(AllCallEventSynchCompleted, EventArgs.Empty));
        }

        public void PutImToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeImMessage> args)
        {
            Synchronize(args.Messages, im => FolderId(f => f.IMFolderId),
                im => Item("im", string.Format(CultureInfo.InvariantCulture, "Conversation with {0} {1}", im.Name, im.Date), null,
                    string.Join(Environment.NewLine, im.Content.Select(m => string.Format(CultureInfo.InvariantCulture, "[{0}] {1}: {2}", m.DateTime, m.Name, m.Message)))),
                im => Raise(ImMessageSyncEvent, new ExternalSynchArgs(true, im.ImMessages)),
                () => Raise(AllImEventSynchCompleted, EventArgs.Empty));
        }

        public void PutGChatToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeGChatMessage> args)
        {
            Synchronize(args.Messages, chat => FolderId(f => f.GChatFolderId),
                chat => Item("gchat", "Group chat " + chat.GroupChatName, chat.GroupChatStart,
                    string.Join(Environment.NewLine, chat.Messages.Select(m => string.Format(CultureInfo.InvariantCulture, "[{0}] {1}: {2}", m.MessageTime, m.DisplayName, m.Message)))),
                chat => Raise(GroupChatMessageSyncEvent, ExternalSynchArgs.ParseGChatMessageToIdArgs(chat)),
                () => Raise(AllGChatEventSynchCompleted, EventArgs.Empty));
        }

        public void PutTwitterMessageToSynchronize(object sender, SynchTwitterGroupWiseArgs args)
        {
            Synchronize(new[] { args.Post }, post => FolderId(f => f.SocialFolderId),
                post => Item("social", "Tweet from " + post.PostDisplayName, post.PostTime, post.Text),
                post => { }, () => { });
        }

        /// <summary>
        /// Writes the messages one after another on a worker; each one written is reported, and
        /// the end of the batch is reported in any case.
        /// </summary>
        private void Synchronize<T>(IEnumerable<T> messages, Func<T, string> folderId, Func<T, XElement> item, Action<T> synchronized, Action completed)
        {
            List<T> list = messages.ToList();
            if (!Connected)
            {
                completed();
                return;
            }

            Task.Factory.StartNew(delegate
            {
                lock (_syncLock)
                {
                    foreach (T message in list)
                    {
                        try
                        {
                            _client.Post("folders/" + Uri.EscapeDataString(folderId(message)) + "/items", item(message));
                            synchronized(message);
                        }
                        catch (Exception ex)
                        {
                            RLogger.Log(LogLevel.Error, ex);
                        }
                    }
                }
                completed();
            });
        }

        private string FolderId(Func<IConfigFolders, string> configured)
        {
            IConfigFolders folders = CallsFolder;
            string id = folders != null ? configured(folders) : null;
            return string.IsNullOrEmpty(id) ? RDefaultFolderId : id;
        }

        private static string CallFolderId(IConfigFolders folders, CallType type)
        {
            switch (type)
            {
                case CallType.Income:
                    return folders.IncomingFolderId;
                case CallType.Miss:
                case CallType.Canceled:
                    return folders.MissedFolderId;
                default:
                    return folders.DialedFolderId;
            }
        }

        private static XElement Item(string type, string subject, DateTime? time, string body)
        {
            return new XElement("item",
                new XAttribute("type", type),
                new XAttribute("subject", subject ?? string.Empty),
                time.HasValue ? new XAttribute("time", time.Value.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture)) : null,
                new XElement("body", body ?? string.Empty));
        }

        #endregion

        private void Raise<TArgs>(EventHandler<TArgs> handler, TArgs args) where TArgs : EventArgs
        {
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private void Raise(EventHandler handler, EventArgs args)
        {
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }
}
