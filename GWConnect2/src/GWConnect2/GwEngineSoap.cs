using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GWConnect2.EventArguments;
using GWConnect2.WebReference;
using NLog;
using ElleLia.Abstract;
using ElleLia.EventArguments;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.EventArguments;
using ElleLia.SoapEngine.Interfaces;

namespace GWConnect2
{
    /// <summary>
    /// Talks to the GroupWise SOAP service through the generated binding: log-in, folders,
    /// address books and their contacts, and the items the connector writes.
    /// </summary>
    public class GwEngineSoap : IDisposable
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private readonly GWAccountParameters _parameters;
        private readonly GWAccountInfo _accountInfo = new GWAccountInfo();
        private readonly OnlineAddressBookSOAP _onlineBooks = new OnlineAddressBookSOAP();
        private GroupWiseBinding _binding;

        public GwEngineSoap(GWAccountParameters parameters)
        {
            _parameters = parameters;
        }

        public event EventHandler<EmailConnectEventArgs> ConnectChangedEvent;
        public event EventHandler<EmailConnectEventArgs> GroupwiseCheckCompleted;
        public event EventHandler<GetAddressBookNameListEventArgs> GetAddressBookNameListCompletedEvent;
        public event EventHandler<UpdatedABEventArgs> OnlineABStatusChangedEvent;
        public event EventHandler<FolderListLoadedArgs> FolderListLoadedEvent;
        public event EventHandler<OnlineBookInfoArgs> OnOnlineContactsSaveToStorage;

        public IBaseAccountInfo AccountInfo
        {
            get { return _accountInfo; }
        }

        public bool Connected
        {
            get { return _binding != null; }
        }

        public AbstractOnlineAddressBooks OnlineBooks
        {
            get { return _onlineBooks; }
        }

        public void Login()
        {
            string result = string.Empty;
            try
            {
                GroupWiseBinding binding = new GroupWiseBinding { Url = _parameters.ConnectionString };
                if (_parameters.Proxy != null)
                    binding.Proxy = _parameters.Proxy;
                loginResponse response = binding.loginRequest(new loginRequest
                {
                    auth = new PlainText { username = _parameters.AccountName, password = _parameters.Password },
                    application = "GWConnect2"
                });
                if (IsOk(response.status))
                {
                    binding.session = new @string { Value = response.session };
                    if (response.userinfo != null)
                    {
                        _accountInfo.Name = response.userinfo.name;
                        _accountInfo.EMail = response.userinfo.email;
                    }
                    _binding = binding;
                }
                else
                    result = response.status.description;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                result = (ex.InnerException ?? ex).Message;
            }
            EmailConnectEventArgs args = new EmailConnectEventArgs(result, Connected);
            Raise(ConnectChangedEvent, args);
            Raise(GroupwiseCheckCompleted, args);
        }

        public void Logout()
        {
            if (_binding == null)
                return;
            try
            {
                _binding.logoutRequest(new logoutRequest());
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            _binding = null;
            Raise(ConnectChangedEvent, new EmailConnectEventArgs(string.Empty, false));
        }

        public bool StartGroupWisePing()
        {
            if (_binding == null)
                return false;
            Task.Factory.StartNew(delegate
            {
                string result = string.Empty;
                try
                {
                    CheckStatus(_binding.getFolderListRequest(new getFolderListRequest { parent = "folders" }).status);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    result = ex.Message;
                }
                Raise(GroupwiseCheckCompleted, new EmailConnectEventArgs(result, result.Length == 0));
            });
            return true;
        }

        #region Folders

        public void GetFolderList()
        {
            Task.Factory.StartNew(delegate
            {
                Folder[] folders = new Folder[0];
                try
                {
                    folders = LoadFolders();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
                Raise(FolderListLoadedEvent, new FolderListLoadedArgs(folders));
            });
        }

        public string GetFolderIDByName(string name)
        {
            Folder folder = LoadFolders().FirstOrDefault(f => f.name == name);
            return folder != null ? folder.id : string.Empty;
        }

        public string GetEventsFolderIDByName(string name)
        {
            return GetFolderIDByName(name);
        }

        private Folder[] LoadFolders()
        {
            getFolderListResponse response = Binding.getFolderListRequest(new getFolderListRequest { parent = "folders", recurse = true });
            CheckStatus(response.status);
            return response.folders ?? new Folder[0];
        }

        #endregion

        #region Address books

        public void GetAddressBookNameListAsync()
        {
            Task.Factory.StartNew(delegate
            {
                List<AddressBookInfo> books = new List<AddressBookInfo>();
                try
                {
                    getAddressBookListResponse response = Binding.getAddressBookListRequest(new getAddressBookListRequest());
                    CheckStatus(response.status);
                    if (response.books != null)
                        books.AddRange(response.books.Select(b => new AddressBookInfo(b.id, b.name, AddressBookType.AddressBook)));
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
                Raise(GetAddressBookNameListCompletedEvent, new GetAddressBookNameListEventArgs(books));
            });
        }

        public void UpdateOnlineAddressBooks()
        {
            foreach (OnlineAddressBook book in _onlineBooks.Books.ToList())
                UpdateOnlineAddressBook(book.Id);
        }

        /// <summary>
        /// Reads the contacts of an address book and hands them on to be saved.
        /// </summary>
        public bool UpdateOnlineAddressBook(string name)
        {
            OnlineAddressBook book = _onlineBooks[name];
            if (_binding == null || book == null)
                return false;
            SetBookStatus(book, OnlineAddressBookStatus.Updating);
            Task.Factory.StartNew(delegate
            {
                try
                {
                    getItemsResponse response = Binding.getItemsRequest(new getItemsRequest { container = book.Id });
                    CheckStatus(response.status);
                    List<ContactImportInformation> contacts = (response.items ?? new Item[0]).OfType<Contact>()
                        .Select(c => new ContactImportInformation(GetContactInfo(c), null)).ToList();
                    Raise(OnOnlineContactsSaveToStorage, new OnlineBookInfoArgs(contacts, book.Id));
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    SetBookStatus(book, OnlineAddressBookStatus.Offline);
                }
            });
            return true;
        }

        public void OnlineBookSaveToStorageCompleted(object sender, OnlineBookInfoArgs args)
        {
            OnlineAddressBook book = _onlineBooks[args.OnlineBookId];
            if (book != null)
                SetBookStatus(book, OnlineAddressBookStatus.Online);
        }

        private void SetBookStatus(OnlineAddressBook book, OnlineAddressBookStatus status)
        {
            book.Status = status;
            Raise(OnlineABStatusChangedEvent, new UpdatedABEventArgs(book.Id));
        }

        private static Dictionary<string, string> GetContactInfo(Contact contact)
        {
            Dictionary<string, string> info = new Dictionary<string, string>
            {
                { FieldsForImport.RFieldProviderId, contact.id },
                { FieldsForImport.RFieldDisplayName, contact.name },
                { FieldsForImport.RFieldFirstName, contact.firstName },
                { FieldsForImport.RFieldLastName, contact.lastName },
                { FieldsForImport.RFieldCompany, contact.organization },
                { FieldsForImport.RFieldDepartment, contact.department },
                { FieldsForImport.RFieldTitle, contact.title }
            };
            if (!string.IsNullOrEmpty(contact.email))
                info[ElleLia.Enums.BuddyType.Email.ToString()] = contact.email;
            foreach (PhoneNumber phone in contact.phoneList ?? new PhoneNumber[0])
            {
                string fieldName;
                if (ConstantsStore.IsPhoneField(phone.type, out fieldName))
                    info[fieldName] = phone.Value;
            }
            return info;
        }

        #endregion

        #region Items

        public bool SendCallEvent(ref Mail gwMess, string containerId, Mail idMessage)
        {
            return CreateItem(gwMess, containerId) != null;
        }

        public bool SendSMSEvent(Mail msg, string containerId)
        {
            return CreateItem(msg, containerId) != null;
        }

        public bool SendSocialMediaEvent(Mail msg, string containerId)
        {
            return CreateItem(msg, containerId) != null;
        }

        /// <summary>
        /// Writes an IM history item; with onlyModify it only looks up the item of the same
        /// subject, whose id the caller then modifies.
        /// </summary>
        public bool SendImEvent(Mail imMessage, string containerId, bool onlyModify, out string idMsg)
        {
            idMsg = string.Empty;
            try
            {
                if (onlyModify)
                {
                    getItemsResponse response = Binding.getItemsRequest(new getItemsRequest { container = containerId });
                    CheckStatus(response.status);
                    Mail existing = (response.items ?? new Item[0]).OfType<Mail>().FirstOrDefault(m => m.subject == imMessage.subject);
                    if (existing != null)
                        idMsg = existing.id;
                    return false;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
            idMsg = CreateItem(imMessage, containerId) ?? string.Empty;
            return idMsg.Length > 0;
        }

        public bool ModifyImEvent(Mail mail, string containerId)
        {
            try
            {
                mail.container = containerId;
                CheckStatus(Binding.modifyItemRequest(new modifyItemRequest { id = mail.id, updates = new ItemChanges { update = mail } }).status);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
        }

        public bool SendEmail(string email, string subject, string text, string emailType)
        {
            try
            {
                Mail mail = new Mail
                {
                    subject = subject,
                    subType = emailType,
                    distribution = new Distribution
                    {
                        from = new From { displayName = _accountInfo.Name, email = _accountInfo.EMail },
                        to = email,
                        recipients = new[] { new Recipient { email = email, distType = DistributionType.TO } }
                    },
                    attachments = new[] { new AttachmentItemInfo { name = "text.htm", data = System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty) } }
                };
                CheckStatus(Binding.sendItemRequest(new sendItemRequest { item = mail }).status);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return false;
            }
        }

        private string CreateItem(Mail item, string containerId)
        {
            try
            {
                item.container = containerId;
                createItemResponse response = Binding.createItemRequest(new createItemRequest { item = item });
                CheckStatus(response.status);
                item.id = response.id != null && response.id.Length > 0 ? response.id[0] : null;
                return item.id;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return null;
            }
        }

        #endregion

        private GroupWiseBinding Binding
        {
            get
            {
                if (_binding == null)
                    throw new InvalidOperationException("Not logged in to GroupWise.");
                return _binding;
            }
        }

        private static bool IsOk(Status status)
        {
            return status == null || status.code == 0;
        }

        private static void CheckStatus(Status status)
        {
            if (!IsOk(status))
                throw new InvalidOperationException(status.description);
        }

        private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
        {
            if (handler != null)
                handler(this, args);
        }

        public void Dispose()
        {
            Logout();
        }
    }
}
