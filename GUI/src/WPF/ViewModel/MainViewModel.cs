/*
 * Acts as the main window's shared view model: a lazily created instance, reachable through
 * Instance, builds the contact search source, the three account holders, one presenter per service
 * and the toolbar, grid popup and call list child models in its constructor. Typing into
 * SearchingText closes the result popup and starts a lookup. When the search source raises its
 * completion event, the handler wraps each hit in a FoundContact, opens the popup and publishes
 * the list. UpdateText re-raises change notifications for the localized labels so that bound text
 * is read again. It also passes the call on to the toolbar model, the presenters it lists and the
 * status localization.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using GUI.Accounts;
using GUI.WPF.AccountPresenter;
using GUI.WPF.Calls;
using GUI.WPF.Calls.ViewModel;
using GUI.WPF.Commands;
using GUI.WPF.Controls.MainMenu;
using GUI.WPF.Controls.PhoneDataStorage;
using GUI.WPF.Controls.PhoneDataStorage.Args;
using GUI.WPF.Controls.PopupPhones;
using GUI.WPF.SearchContact;
using GUI.WPF.ViewModel.IncomingOutgoingCalls;
using GUI.WPF.VisualLog;
using Komnicator.GridPopup;
using Locale;
using Localization = Locale.Localization;
using NLog;

namespace GUI.WPF.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for Instance, filled on the first read of Instance rather than by the
        /// constructor. Objects made with new MainViewModel() are therefore separate from it.
        /// </summary>
        protected static MainViewModel _instance;

        /// <summary>
        /// Assigns _searchingText directly instead of going through SearchingText, so construction
        /// neither closes the popup nor starts a search for the placeholder text. The completion
        /// handler is attached here, before the SearchingText setter, the only place that starts a
        /// search, can run.
        /// </summary>
        public MainViewModel()
        {
            _searchingText = "Search ...";
            _phoneSources = new PhonesDataSource();
            _phoneSources.SearchingComplited += SerachingPhonesComplited;

            _menuItems = new ObservableCollection<KomnicatorMenuItem>();
            _groupWiseGod = new GroupWiseAccount();
            _msExchangeGod = new MsExchangeAccounts();
            _salesForceGod = new SalesForceGod();

            KomnicatorPresence = new KomnicatorPresenter();
            DropBoxPresence = new DropboxPresenter();
            SipPresence = new SipPresenter();
            ICQPresence = new ICQPresenter();
            GroupWisePresence = new GroupWisePresenter();
            MsExchangePresence = new MsExchangePresenter();
            NovellPresence = new NovellPresenter();
            AIMPresence = new AIMPresenter();
            SalesForcePresence = new SalesForcePresenter();
            GPlusPresence = new GPlusPresenter();
            FacebookPresence = new FacebookPresenter();
            SkypePresence = new SkypePresenter();
            XMPPPresence = new XMPPPresenter();
            LyncPresence = new LyncPresenter();
            TwitterPresence = new TwitterPresenter();

            ToolBarContent = new ToolBarContentViewModel();
            GridPopupContent = new GridPopupViewModel();
            CallListContent = new CallListViewModel();
        }

        #region Fields

        private ObservableCollection<KomnicatorMenuItem> _menuItems;
        private PhonesDataSource _phoneSources;
        /// <summary>
        /// Last published search result; null until the first search completes.
        /// </summary>
        private IEnumerable<FoundContact> _phones;
        private bool _isSearchPopupOpen;
        private string _searchingText;
        /// <summary>
        /// Static, so the about-box command is created once and shared by every instance.
        /// </summary>
        private static ICommand _showAboutBoxCommand;
        private ICommand _showGroupWiseOnlineBooks;
        private ICommand _showVisualLogger;
        private ICommand _showLicense;
        private readonly GroupWiseAccount _groupWiseGod;
        private readonly MsExchangeAccounts _msExchangeGod;
        private readonly SalesForceGod _salesForceGod;
        protected IVisualLogger _visualLogger;
        /// <summary>
        /// Backing field for LyncPresence, the one presenter that uses an explicit field instead of
        /// an auto-property.
        /// </summary>
        private LyncPresenter _lyncPresenter;

        #endregion
        #region SearchContactEvents

        /// <summary>
        /// Runs when the search source reports results for e.Entry. The popup is opened only when
        /// it is closed, which avoids a redundant change notification. Each hit becomes a new
        /// FoundContact built from its display name and id, gets one new ContactSubItem in Items
        /// and has e.Entry passed to HighLiteLetter. The finished list then replaces
        /// FoundContactsItems in a single assignment. An empty e.Result still opens the popup,
        /// showing an empty list.
        /// </summary>
        private void SerachingPhonesComplited(object sender, FoundContactsArgs e)
        {
            if(!IsSearchPopupOpen)
                IsSearchPopupOpen = true;
            var result = new List<FoundContact>();
            foreach (var item in e.Result)
            {
                FoundContact newItem = new FoundContact(item.DisplayName, item.Id);
                newItem.Items.Add(new ContactSubItem());
                newItem.HighLiteLetter(e.Entry);
                result.Add(newItem);
            }
            FoundContactsItems = result;
        }

        #endregion
        #region Properties
        /// <summary>
        /// Replaced as a whole, never changed in place, so each set raises exactly one notification
        /// for the whole list.
        /// </summary>
        public IEnumerable<FoundContact> FoundContactsItems
        {
            get
            {
                return this._phones;
            }
            set
            {
                this._phones = value;
                this.OnPropertyChanged("FoundContactsItems");
            }
        }

        private Func<long, System.Windows.Forms.ContextMenuStrip> _getContextMenuForContact;
        /// <summary>
        /// Supplied from outside and null until assigned, so callers must check it before invoking
        /// it.
        /// </summary>
        public Func<long, System.Windows.Forms.ContextMenuStrip> GetContextMenuForContact
        {
            get { return _getContextMenuForContact; }
            set { _getContextMenuForContact = value; }
        }

        public bool IsSearchPopupOpen
        {
            get
            {
                return this._isSearchPopupOpen;
            }
            set
            {
                _isSearchPopupOpen = value;
                OnPropertyChanged("IsSearchPopupOpen");
            }
        }

        public string SearchingText
        {
            get
            {
                return _searchingText;
            }
            // There is no equality check, so every assignment, even of the same text, closes the
            // popup, stores the text and asks _phoneSources for matches before notifying bindings.
            // The popup opens again only when the completion handler runs.
            set
            {
                IsSearchPopupOpen = false;

                _searchingText = value;
                _phoneSources.GetPhonesByEntry(_searchingText);
                this.OnPropertyChanged("SearchingText");
            }
        }

        private CallsViewModel _callViewModel;

        /// <summary>
        /// Plain storage with no change notification, so bindings will not see a replaced value.
        /// </summary>
        internal CallsViewModel CallViewModel
        {
            get { return _callViewModel; }
            set { _callViewModel = value; }
        }

        public static ICommand ShowAboutBoxCommand
        {
            get
            {
                // Created on first read and then reused.
                return _showAboutBoxCommand ?? (_showAboutBoxCommand = new ShowAboutBoxCommand());
            }
        }

        /// <summary>
        /// Returns a new command bound to the given url on every call; nothing is cached.
        /// </summary>
        public static ICommand ShowQuickUserGuide(string url)
        {
            return new ShowGuideOrManualCommand(url);
        }

        public ICommand ShowGroupWiseOnlineBooks
        {
            get
            {
                // Created on first read and reused; it receives the GroupWise and Exchange account
                // holders built in the constructor.
                return _showGroupWiseOnlineBooks ?? (_showGroupWiseOnlineBooks = new ShowGwOnlineBooksCommand(_groupWiseGod,_msExchangeGod));
            }
        }

        public ICommand ShowVisualLogger
        {
            get
            {
                return _showVisualLogger ?? (_showVisualLogger = new ShowVisualLoggerCommand());
            }
        }

        public ICommand ShowLicenseInformationCommand
        {
            get
            {
                return _showLicense ?? (_showLicense = new ShowLicenseInformationCommand());
            }
        }

        /// <summary>
        /// The account holders are readonly fields set once in the constructor, so these getters
        /// always return the same objects.
        /// </summary>
        public GroupWiseAccount GroupWiseGod
        {
            get
            {
                return _groupWiseGod;
            }
        }

        public MsExchangeAccounts MsExchangeGod
        {
            get
            {
                return _msExchangeGod;
            }
        }

        public SalesForceGod SalesForceGod
        {
            get
            {
                return _salesForceGod;
            }
        }

        public IVisualLogger VisualLogger
        {
            // Fetched from VisualLoggerFactory on first read and cached in the protected field; a
            // derived class that sets the field first bypasses the factory.
            get { return _visualLogger ?? (_visualLogger = VisualLoggerFactory.GetLogger()); }
        }

        public static MainViewModel Instance
        {
            get
            {
                // The first read creates the instance and later reads return the same one.
                return _instance ?? (_instance = new MainViewModel());
            }
        }

        /// <summary>
        /// Each presenter is created once in the constructor, and the private setters keep the
        /// references fixed for bindings.
        /// </summary>
        public KomnicatorPresenter KomnicatorPresence { get; private set; }

        public DropboxPresenter DropBoxPresence { get; private set; }

        public SipPresenter SipPresence { get; private set; }

        public ICQPresenter ICQPresence { get; private set; }

        public GroupWisePresenter GroupWisePresence { get; private set; }

        public MsExchangePresenter MsExchangePresence { get; private set; }

        public NovellPresenter NovellPresence { get; private set; }

        public AIMPresenter AIMPresence { get; private set; }

        public SalesForcePresenter SalesForcePresence { get; private set; }

        public GPlusPresenter GPlusPresence { get; private set; }

        public FacebookPresenter FacebookPresence { get; private set; }

        public SkypePresenter SkypePresence { get; private set; }

        public XMPPPresenter XMPPPresence { get; private set; }

        public LyncPresenter LyncPresence
        {
            get { return this._lyncPresenter; }
            private set { this._lyncPresenter = value; }
        }

        public TwitterPresenter TwitterPresence { get; private set; }

        public ToolBarContentViewModel ToolBarContent { get; private set; }

        public GridPopupViewModel GridPopupContent { get; private set; }

        public CallListViewModel CallListContent { get; private set; }

        public ObservableCollection<KomnicatorMenuItem> MenuItems
        {
            get
            {
                return this._menuItems;
            }
        }

        /// <summary>
        /// Raising PropertyChanged with a property's name makes WPF bindings call its getter again,
        /// and each getter looks up the string anew. The names passed here must therefore match the
        /// property names exactly, or that text stays unchanged.
        /// </summary>
        public void UpdateText()
        {
            ToolBarContent.UpdateText();

            // Only makes bindings re-read the stored text; unlike the setter, this does not start
            // a search.
            OnPropertyChanged("SearchingText");

            OnPropertyChanged("CallWindowTooltip");
            OnPropertyChanged("GroupChatWindowTooltip");
            OnPropertyChanged("CallHistoryTooltip");
            OnPropertyChanged("FileHistoryTooltip");
            OnPropertyChanged("GroupChatHistoryToolTip");
            OnPropertyChanged("SmsHistoryTooltip");
            OnPropertyChanged("SendSMSTooltip");
            OnPropertyChanged("WaterMarkSearch");
            OnPropertyChanged("ToolTipData");
            OnPropertyChanged("SettingsTooltip");
            OnPropertyChanged("AddContactLabel");
            OnPropertyChanged("AddGroupLabel");


            OnPropertyChanged("StatusMessagesMenuItem");
            OnPropertyChanged("GroupWiseOnlineBooksMenuItem");
            OnPropertyChanged("LicenseMenuItem");
            OnPropertyChanged("AboutMenuItem");
            OnPropertyChanged("CloseMenuItem");
           
            

            // Each presenter refreshes its own localized text.
            KomnicatorPresence.UpdateText();
            DropBoxPresence.UpdateText();
            SipPresence.UpdateText();
            ICQPresence.UpdateText();
            GroupWisePresence.UpdateText();
            MsExchangePresence.UpdateText();
            NovellPresence.UpdateText();
            AIMPresence.UpdateText();
            SalesForcePresence.UpdateText();
            GPlusPresence.UpdateText();
            FacebookPresence.UpdateText();
            SkypePresence.UpdateText();
            XMPPPresence.UpdateText();
            TwitterPresence.UpdateText();

            // The shared status localization is refreshed last, after the presenters.
            StatusLocalization.Instance.UpdateText();
        }


        /// <summary>
        /// These label getters cache nothing; each read fetches the current string for its key from
        /// Localization.
        /// </summary>
        public string CallWindowTooltip
        {
            get
            {
                return Localization.GetString("CallsWindowLabel");
            }
        }

        public string GroupChatWindowTooltip
        {
            get
            {
                return Localization.GetString("GroupWindowLabel");
            }
        }

        public string CallHistoryTooltip
        {
            get
            {
                return Localization.GetString("History.CallsHeader");
            }
        }

        public string FileHistoryTooltip
        {
            get
            {
                return Localization.GetString("Files.FileHistoryHeader1");
            }
        }

        public string GroupChatHistoryToolTip
        {
            get
            {
                return Localization.GetString("GroupChatHistoryHeaderLabel");
            }
        }

        public string SmsHistoryTooltip
        {
            get
            {
                return Localization.GetString("SMS.Header0");
            }
        }


        public string SendSMSTooltip
        {
            get
            {
                return Localization.GetString("Content.SendSMS");
            }
        }

        public string SettingsTooltip
        {
            get
            {
                return Localization.GetString("SettingsLabel");
            }
        }

        public string WaterMarkSearch
        {
            get
            {
                return Localization.GetString("SearchLabel");
            }
        }

        public string StatusMessagesMenuItem
        {
            get
            {
                return Localization.GetString("Status_OpenStatusMessages");
            }
        }

        public string GroupWiseOnlineBooksMenuItem
        {
            get
            {
                return Localization.GetString("GroupWise.OnlineBooks.Label");
            }
        }

        public string LicenseMenuItem
        {
            get
            {
                return Localization.GetString("Komnicator.Label.Licenses");
            }
        }

        public string AboutMenuItem
        {
            get
            {
                return Localization.GetString("AboutBox.OpenAboutBoxOption");
            }
        }

        public string CloseMenuItem
        {
            get
            {
                return Localization.GetString("ImageList.False.301");
            }
        }

        public string AddContactLabel
        {
            get
            {
                return Localization.GetString("LeftRosterAddContactLabel");
            }
        }

        public string AddGroupLabel
        {
            get
            {
                return Localization.GetString("LeftRosterRosterGroupLabel");
            }
        }

        private IntPtr _mainIntPtr;
        /// <summary>
        /// Stored value with no change notification; IntPtr.Zero until assigned.
        /// </summary>
        internal IntPtr MainIntPtr
        {
            get { return this._mainIntPtr; }
            set { this._mainIntPtr = value; }
        }

        
        #endregion
    }
}
