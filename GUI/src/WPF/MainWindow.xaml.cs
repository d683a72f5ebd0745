/*
 * Builds the main application window: its constructor sets up the tray icon, data storage, audio
 * devices, contact list, file transfer and profile sync, in that order. Messaging providers are
 * created later, and only in sequence: InitChatCommands must run before InitProviders, because the
 * provider objects are built around the shared chat command factory. The window also routes
 * contact-list events to the provider objects for adding buddies, removing buddies, reloading
 * online books and sending files. It keeps a single communication check window open at a time and
 * removes the registration menu entry once registration completes. Window bounds and contact-list
 * view state are written back to both settings stores.
 */
using CommunicationProviders;
using CommunicationProviders.FileTransfer;
using CommunicationProviders.Tools;
using DataStore;
using DataStore.Operations;
using GUI.Accounts;
using GUI.ChatManagement;
using GUI.ConnectionState;
using GUI.Controls;
using GUI.Calls;
using GUI.DeviceController;
using GUI.Forms;
using GUI.Infrastructure;
using GUI.Properties;
using GUI.Synchronization;
using GUI.WPF.CallHistory.View;
using GUI.WPF.Calls;
using GUI.WPF.ChatGroupHistory;
using GUI.WPF.Commands;
using GUI.WPF.CommunicationCheck.View;
using GUI.WPF.CommunicationCheck.ViewModel;
using GUI.WPF.ContactSelector;
using GUI.WPF.Controls.MainMenu;
using GUI.WPF.FileHistory.View;
using GUI.WPF.Settings.View;
using GUI.WPF.SkypeAuth.View;
using GUI.WPF.SkypeAuth.ViewModel;
using GUI.WPF.SmsHistory.View;
using GUI.WPF.SocialMedia;
using GUI.WPF.ViewModel;
using GWConnect2;
using PelnoTro.Resources;
using PelnoTro.Resources.Properties;
using PelnoTro.UI;
using Hardcodet.Wpf.TaskbarNotification;
using Locale;
using Localization = Locale.Localization;
using Microsoft.Win32;
using NLog;
using QualeZa.Abstract;
using ElleLia;
using ElleLia.Enums;
using ElleLia.NetStatus;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using TaskBar;
using Drawing = System.Drawing;
using MessageBox = System.Windows.MessageBox;
using Timer = System.Timers.Timer;

#pragma warning disable 0067
namespace GUI.WPF {
    public partial class MainWindow : System.Windows.Window {
        #region --- Private fields ---

        /// <summary>
        /// One static logger shared by every MainWindow instance; the handlers that only record an
        /// event write to it at Info level.
        /// </summary>
        private static readonly NLog.Logger RLogger = LogManager.GetCurrentClassLogger();

        private const string QUICK_USER_GUID_LINK = @"http://www.vendor.example/quick_users_guide.pdf";

        private const string USER_MANUAL_LINK = @" http://vendor.example/quick_users_guide.pdf";
        private IWinProcHandler _winProcHandler;

        /// <summary>
        /// Looks up the "SysTrayMenu" entry in the window's resources on every read, and yields
        /// null when that entry is not a ContextMenu.
        /// </summary>
        public ContextMenu SystemMenu {
            get {
                return this.Resources["SysTrayMenu"] as ContextMenu;
            }
        }

        /// <summary>
        /// Created first in the constructor so that it exists before InitOldDevice attaches its
        /// DoWork and RunWorkerCompleted handlers and turns on cancellation. Nothing shown here
        /// starts it.
        /// </summary>
        private readonly BackgroundWorker _threadAudioDeviceChange;

        private UserTaskBar _userTask;
        /// <summary>
        /// Built from NotifyIcon, so it can only be created after InitializeComponent and
        /// InitTrayIcon have run.
        /// </summary>
        private readonly WpfTrayNotificator _trayNotificator;
        private DataStore.Operations.ContactListMethods _storage;
        /// <summary>
        /// Readonly, so it can only be assigned in the constructor, which creates it right after
        /// the audio device proxy.
        /// </summary>
        private readonly IHistoryContactSelector _historyContactSelector;
        private readonly GUI.WPF.SocialMedia.SocialTimeLine _timeLine;
        /// <summary>
        /// Null until InitChatCommands runs. Both InitProviders and SendFile dereference it, so
        /// neither may run before that method.
        /// </summary>
        private ChatCommandsFactory _chatCommandsFactory;

        private AudioDeviceProxy _devicesManagment;
        private List<IHideInTray> _listHideInTray;

        private SkypeAuthCollectionModel _modelView;
        private SkypeAuthCollection _authCollection;

        private IHistoryService _cloudWebConnector;
        private SynchronizationManagerFactory _synchronizationFactory;
        private AudioDeviceChange _audioDeviceChange;

        /// <summary>
        /// Set together with _communicationCheckWindow in CheckCommunication and cleared when the
        /// user closes that window; a null window reference is what tells CheckCommunication to
        /// build a new pair.
        /// </summary>
        private CommunicationCheckViewModel _communicationCheckViewModel;
        #endregion

        private CommunicationCheckWindow _communicationCheckWindow;

        private bool _userClose;

        #region ===== [Private Fields] =====
        private FileHistoryWindow _fileHistoryWindow;
        #endregion

        #region ===== [Methods] -> Private =====
        private void UIPhoneNumbersTextBox_EscapePopupPhoneBox(object sender, EventArgs e) {
        }
        private void UIPhoneNumbersTextBox_PhoneBoxChanged(object sender, EventArgs e) {
        }
        #endregion

        #region ---[Private fields] ---

        private CallHistory.View.CallHistoryWindow _callHistoryWindow;
        private SmsHistory.View.SmsHistoryWindow _smsHistoryWindow;
        private GroupChatHistoryWindow _groupChatHistoryWindow;

        #endregion

        private EnuBuddyStatus _previousFacebookStatus = EnuBuddyStatus.Undefined;

        #region ---[Public fields] ---

        public const string RSeparatorSign = "@#||#@";

        public const string RSmsSign = "@#sms#@";

        public const string SkypeSign = "@#skype#@";

        public const string RContactId = "@#ContactID#@";
        private const string REncryptedExtension = ".encrypted";

        #endregion

        #region --- Private Fields ---

        /// <summary>
        /// Holds the "register now" entry only when the profile had registration skipped at menu
        /// build time, so DisposeRegistrationMenuItem can remove that exact item from
        /// MainViewModel.Instance.MenuItems.
        /// </summary>
        private KomnicatorMenuItem _registrationMenuItem;

        private FileTransferManager _fileTransferManager;

        /// <summary>
        /// The provider objects below stay null until their init methods run. This is why AddBuddy
        /// and DeleteBuddyFromAccount check _sipGod and _skypeGod for null before calling them.
        /// </summary>
        private LibPurpleGod _libPurpleGod;
        private SkypeGod _skypeGod;
        private SipGod _sipGod;
        private LyncAccounts _lyncAccount;
        private bool _shown;
        private readonly int MaxAuthSkypeWindowHeight = 0;

        private SettingsWindow _settingsWindow;

        private CallsWindow _callWindow;

        #endregion

        #region --- Named elements ---

        /// <summary>
        /// These references are connected when InitializeComponent loads the window's XAML and are
        /// null before that. The constructor therefore calls InitializeComponent before anything
        /// that touches NotifyIcon or UIContactList.
        /// </summary>
        internal Popup UITooltipPopup;
        internal Popup UICallListPopup;
        internal ListBox Calls;
        internal TaskbarIcon NotifyIcon;
        internal MenuItem TrayIconSetOnlineStatus;
        internal MenuItem TrayIconSetAwayStatus;
        internal MenuItem TrayIconSetDndStatus;
        internal MenuItem TrayIconSetInvisibleStatus;
        internal MenuItem TrayIconSetOfflineStatus;
        internal MenuItem TrayIconShowKomnicator;
        internal MenuItem TrayIconExit;
        internal KomnicatorMenu MainMenu;
        internal Button CallsButton;
        internal Button GroupChatButton;
        internal Controls.PopupPhones.PopupPhones UIPopupPhones;
        internal Controls.TextBoxSearchBox UITextBoxMainFilter;
        internal GUI.Controls.ContactList UIContactList;

        #endregion

        #region ---[Public properties] ---

        public string PhoneNumber { get; set; }

        public string ContactName { get; set; }

        public string ContactId { get; set; }

        public bool IsSkypeCall { get; set; }

        public bool IsSendSms { get; set; }

        public bool StartHidden { get; set; }

        #endregion

        #region --- LibPurple callbacks ---

        /// <summary>
        /// Shows the license window modally with the view model used for the unstable notice, and
        /// blocks the caller until the user closes it. The Loaded handler is attached before
        /// ShowDialog so it is in place when the window first loads.
        /// </summary>
        public static void ShowUnstableMessage() {
            License.View.License window = new License.View.License();
            License.ViewModel.LicenseViewModelUnstable licenseViewModel = new License.ViewModel.LicenseViewModelUnstable(window);

            window.Loaded += LicenseWindow_Loaded;
            window.DataContext = licenseViewModel;
            window.ShowDialog();
        }

        /// <summary>
        /// Gives the window that raised Loaded its own WinProcHandlerImpl. The new object is not
        /// stored anywhere.
        /// </summary>
        private static void LicenseWindow_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            new WinProcHandlerImpl(sender as Window);
        }

        #endregion

        /// <summary>
        /// Maps network availability onto the timeline commands: when the network is available only
        /// the Online command runs, and the early return keeps Offline from also running; otherwise
        /// only Offline runs.
        /// </summary>
        private void OnConnectionNetworkChanged(object sender, NetworkStatusChangedArgs e) {
            if (e.IsAvailable) {
                SetUpAllTimeline();
                return;
            }
            SetDownAllTimeline();
        }
        /// <summary>
        /// Runs the online command of TwitterStatusCommandFactory from the shared
        /// AccountStatusCommandFactory instance.
        /// </summary>
        private void SetUpAllTimeline() {
            AccountStatusCommandFactory.Instance.TwitterStatusCommandFactory.OnlineCommand.Execute();
        }
        private void SetDownAllTimeline() {
            AccountStatusCommandFactory.Instance.TwitterStatusCommandFactory.OfflineCommand.Execute();
        }
        #region --- Methods ---

        private void InitMainMenu() {
            if (false) {
                KomnicatorMenuItem komnicatorMenuItem = new KomnicatorMenuItem(
                    () => Localization.GetString("000009_MainWindow_Menu_Options"),
                    new BitmapImage(new Uri(@"/Icons/MainMenu/Options.png", UriKind.Relative))) {
                        Commnad = new SimpleCommand(ShowSettings)
                    };

                MainViewModel.Instance.MenuItems.Add(komnicatorMenuItem);

                komnicatorMenuItem = new KomnicatorMenuItem(() => Localization.GetString("000010_MainWindow_Menu_CommunicationCheck"),
                    new BitmapImage(new Uri(@"/Icons/MainMenu/CommCheck.png", UriKind.Relative))) {
                        Commnad = new CommunicationCheckCommand(CheckCommunication)
                    };
                MainViewModel.Instance.MenuItems.Add(komnicatorMenuItem);

                komnicatorMenuItem = new KomnicatorMenuItem(() => Localization.GetString("000011_MainWindow_Menu_Account"),
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/KomnicatorAccount.png", UriKind.Relative))) {
                        Icon = {
                            Margin = new Thickness(5, 0, 0, 0)
                        }
                    };

                KomnicatorMenuItem menuItem = new KomnicatorMenuItem(() => "TWT",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/TWT.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.SipPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "AIM",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/AIM.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.AIMPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "XMPP",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/XMPP.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.XMPPPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "LYC",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/LYC.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.LyncPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "NOV",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/NOV.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.NovellPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "ICQ",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/ICQ.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.ICQPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "FB",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/FB.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.FacebookPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "G+",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/GP.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.GPlusPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "GW",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/GW.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.GroupWisePresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "EXC",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/EXC.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.MsExchangePresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "SF",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/SF.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.SalesForcePresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "DRP",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/Dropbox_icon.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.DropBoxPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => "TW",
                    new BitmapImage(new Uri(@"/Icons/AccountIcon/TW.png", UriKind.Relative))) {
                        Commnad = MainViewModel.Instance.TwitterPresence.ReconnectCommand
                    };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem {
                    IsSeparator = true
                };
                komnicatorMenuItem.Items.Add(menuItem);

                menuItem = new KomnicatorMenuItem(() => Localization.GetString("000012_MainWindow_Menu_Account_Reconnect"));
                menuItem.Commnad = new SimpleCommand(AccountStatusCommandFactory.Instance
                    .AccountsPresenceChanger.ReconnectAll);
                komnicatorMenuItem.Items.Add(menuItem);

                MainViewModel.Instance.MenuItems.Add(komnicatorMenuItem);

                komnicatorMenuItem = new KomnicatorMenuItem(
                    () => Localization.GetString("000014_MainWindow_Menu_OnlineBooks"),
                    new BitmapImage(new Uri(@"/Icons/MainMenu/Home.png", UriKind.Relative)));
                komnicatorMenuItem.Commnad = MainViewModel.Instance.ShowGroupWiseOnlineBooks;
                MainViewModel.Instance.MenuItems.Add(komnicatorMenuItem);

                komnicatorMenuItem = new KomnicatorMenuItem(() => Localization.GetString("000164_MainMenu_License_Information"),
                    new BitmapImage(new Uri(@"/Icons/MainMenu/License.png", UriKind.Relative)));
                komnicatorMenuItem.Commnad = MainViewModel.Instance.ShowLicenseInformationCommand;
                MainViewModel.Instance.MenuItems.Add(komnicatorMenuItem);

                komnicatorMenuItem = new KomnicatorMenuItem(() => Localization.GetString("000008_General_Help"),
                    new BitmapImage(new Uri(@"/Icons/MainMenu/Help.png", UriKind.Relative))) {
                        Icon = {
                            Margin = new Thickness(5, 0, 0, 0)
                        }
                    };
                MainViewModel.Instance.MenuItems.Add(komnicatorMenuItem);

                KomnicatorMenuItem subMenu;

                subMenu = new KomnicatorMenuItem(() => Localization.GetString("000016_MainWindow_Menu_Help_QuickGuide"));
                subMenu.Commnad = MainViewModel.ShowQuickUserGuide(QUICK_USER_GUID_LINK);
                komnicatorMenuItem.Items.Add(subMenu);

                subMenu = new KomnicatorMenuItem(() => Localization.GetString("000015_MainWindow_Menu_Help_UserManual"));
                komnicatorMenuItem.Items.Add(subMenu);

                subMenu = new KomnicatorMenuItem {
                    IsSeparator = true
                };
                komnicatorMenuItem.Items.Add(subMenu);

                subMenu = new KomnicatorMenuItem(() => Localization.GetString("000017_MainWindow_Menu_Help_About"));
                subMenu.Commnad = MainViewModel.ShowAboutBoxCommand;
                komnicatorMenuItem.Items.Add(subMenu);

                if (GwtalkProfile.Instance.Profile.RegistrationSkipped) {
                    komnicatorMenuItem = new KomnicatorMenuItem(() => Localization.GetString("000018_MainWindow_Menu_RegisterNow"),
                        new BitmapImage(new Uri(@"/Icons/MainMenu/RegNow.png", UriKind.Relative)));
                    komnicatorMenuItem.Commnad = new SimpleCommand(RegistrationMenuItemClick);
                    MainViewModel.Instance.MenuItems.Add(komnicatorMenuItem);
                    _registrationMenuItem = komnicatorMenuItem;
                }

                komnicatorMenuItem = new KomnicatorMenuItem(() => Localization.GetString("000020_MainWindow_Menu_ExitProgram"),
                    new BitmapImage(new Uri(@"/Icons/MainMenu/Exit.png", UriKind.Relative)));
                komnicatorMenuItem.Commnad = new SimpleCommand(PermanentExit);
                MainViewModel.Instance.MenuItems.Add(komnicatorMenuItem);
            }
        }


        /// <summary>
        /// Keeps at most one communication check window. The first call builds the window and its
        /// view model from the profile, the current SalesForce controller and GWManager, subscribes
        /// to both close paths, and shows it without blocking. Any later call while the window is
        /// still referenced only focuses that window.
        /// </summary>
        private void CheckCommunication() {
            if (_communicationCheckWindow == null) {
                _communicationCheckWindow = new CommunicationCheckWindow();
                _communicationCheckViewModel = new CommunicationCheckViewModel(GwtalkProfile.Instance.Profile, MainViewModel.Instance.SalesForceGod.CurrentController, GWManager.Instance);

                // Both events are subscribed because the check can end in two ways: from the
                // window's own close button, or from the view model asking to close.
                _communicationCheckWindow.Closed += EventHandlerCommunicationCheckWindowClosed;
                _communicationCheckViewModel.Closed += EventHandlerCommunicationViewModelClosed;

                _communicationCheckWindow.DataContext = _communicationCheckViewModel;
                _communicationCheckWindow.Show();

                return;
            }

            _communicationCheckWindow.Focus();
        }

        /// <summary>
        /// The view model asked to close. The window's Closed handler is detached first, so that
        /// closing the window here does not also run EventHandlerCommunicationCheckWindowClosed and
        /// its StopCheck call. The window reference is then cleared so the next CheckCommunication
        /// builds a new one.
        /// </summary>
        private void EventHandlerCommunicationViewModelClosed() {
            _communicationCheckWindow.Closed -= EventHandlerCommunicationCheckWindowClosed;
            _communicationCheckWindow.Close();
            _communicationCheckWindow = null;
        }

        /// <summary>
        /// The user closed the window. The running check is stopped and both references are
        /// released, so the next CheckCommunication creates a fresh window and view model.
        /// </summary>
        private void EventHandlerCommunicationCheckWindowClosed(object sender, EventArgs e) {
            _communicationCheckViewModel.StopCheck();
            _communicationCheckViewModel = null;
            _communicationCheckWindow = null;
        }

        /// <summary>
        /// Removes the item kept in _registrationMenuItem from the main view model's menu items.
        /// </summary>
        private void DisposeRegistrationMenuItem() {
            MainViewModel.Instance.MenuItems.Remove(_registrationMenuItem);
        }

        /// <summary>
        /// Clears RegistrationSkipped before showing the wizard, then saves the profile whatever
        /// the outcome. The follow-up work runs only if the flag is still false after the wizard.
        /// Example: if it reads true again, the accounts are not reconnected and the "register now"
        /// item stays in the menu.
        /// </summary>
        private void RegistrationMenuItemClick() {
            GwtalkProfile.Instance.Profile.RegistrationSkipped = false;
            Registration.RegistrationStaticMethods.ShowWizard(GwtalkProfile.Instance.Profile, Enums.RegistrationStart.FromTools);
            GwtalkProfile.Instance.Save();

            if (!GwtalkProfile.Instance.Profile.RegistrationSkipped) {
                // Account state is updated before reconnecting, so the reconnect commands act on
                // the state the wizard just wrote. The main presence reconnects first, then all
                // accounts, and only then is the menu item removed.
                GwtalkProfile.UpdateAccountState();

                MainViewModel.Instance.KomnicatorPresence.ReconnectCommand.Execute(new object());

                AccountStatusCommandFactory.Instance.AccountsPresenceChanger.ReconnectAll();
                DisposeRegistrationMenuItem();
            }
        }

        private bool _contentLoaded;

        private bool _showBalloonError = true;

        /// <summary>
        /// The order of these calls matters. InitializeComponent must run before InitTrayIcon and
        /// the tray notificator, which use NotifyIcon. The profile is initialised before the audio
        /// device proxy reads GwtalkProfile.Instance.Profile. The background worker must exist
        /// before InitOldDevice wires it. Chat commands and providers are not set up here.
        /// </summary>
        public MainWindow() {
            _threadAudioDeviceChange = new BackgroundWorker();
            InitializeComponent();
            InitTrayIcon();
            _trayNotificator = new WpfTrayNotificator(NotifyIcon);
            _timeLine = new GUI.WPF.SocialMedia.SocialTimeLine();
            InitDataStorage();
            InitProfiler();
            // AudioDeviceProxy.Init takes the current profile, so this line has to stay after
            // InitProfiler.
            _devicesManagment = AudioDeviceProxy.Init(GwtalkProfile.Instance.Profile);
            _historyContactSelector = new HistoryContactSelectorImpl();
            InitMainMenu();
            // Needs _threadAudioDeviceChange, which is created at the very top of the constructor.
            InitOldDevice();
            InitContactList();
            InitFileTransfer();
            InitChangeLanguageAbility();
            StartProfileSync();
        }

        /// <summary>
        /// Runs once the messaging account is checked: chats first, because the gods take the factory.
        /// </summary>
        private void InitChatCommands() {
            // One factory instance is shared: the contact list gets it here, and InitProviders
            // later passes the same instance to LibPurpleGod, so chats opened from either side go
            // through one factory.
            _chatCommandsFactory = new ChatCommandsFactory();
            UIContactList.ChatCommandsFactory = _chatCommandsFactory;
        }

        /// <summary>
        /// Requires _chatCommandsFactory to be set, since LibPurpleGod is built around it. Each
        /// provider gets its callbacks and event handlers attached before its Init or Enable call,
        /// so events raised during start-up reach this window.
        /// </summary>
        private void InitProviders() {
            _libPurpleGod = new LibPurpleGod(_chatCommandsFactory, AccountStatusCommandFactory.Instance);
            // The provider is handed this window's CheckInvoke and RequsetShowMessage methods as
            // delegates, so it can call back into this window.
            _libPurpleGod.InvokeChecker = CheckInvoke;
            _libPurpleGod.GuiShowMessage = RequsetShowMessage;
            _libPurpleGod.OnHistory += OnHistoryCallback;
            _libPurpleGod.OnSecureChatHistory += OnSecureChatHistoryCallback;
            _libPurpleGod.OnGroupChatHistory += OnGroupChatHistoryCallback;
            _libPurpleGod.AccountConnected += UIContactList.EventAccountConnected;
            // Init runs only after every handler above is attached.
            _libPurpleGod.Init();
            _lyncAccount = new LyncAccounts();
            _lyncAccount.OnHistory += OnHistoryCallback;
            _lyncAccount.OnSecureChatHistory += OnSecureChatHistoryCallback;
            _lyncAccount.EnableAccounts();
            // The SalesForce status handler is subscribed before Init for the same reason as the
            // LibPurple handlers above.
            MainViewModel.Instance.SalesForceGod.OnStatusChanged += OnSalesForceStatusChanged;
            MainViewModel.Instance.SalesForceGod.Init();
            _cloudWebConnector = GUI.CloudWeb.HistoryServiceImplFactory.HistoryService();
            _synchronizationFactory = SynchronizationManagerFactory.Instance;
            // The remaining providers, social accounts, call commands and ringtone manager are set
            // up only after the LibPurple, Lync and SalesForce providers and the history and sync
            // objects are in place.
            InitCountPath();
            InitSkypeProvider();
            InitGroupWiseProvider();
            InitMsExchangeProvider();
            InitSocialAccounts();
            InitCallCammonad();
            InitRingtonManager();
        }

        /// <summary>
        /// Replaces the process-wide default proxy for System.Net.WebRequest, so later requests
        /// that use the default proxy go through the one from CreateProxy.
        /// </summary>
        private void InitDefaultProxy() {
            System.Net.WebRequest.DefaultWebProxy = CreateProxy();
        }

        /// <summary>
        /// In the normal window state the live bounds are stored; when maximized or minimized,
        /// RestoreBounds is stored instead. Example: a window of 400x700 at 100,100 that is then
        /// maximized is saved as 100,100,400,700, not as the full screen.
        /// </summary>
        private void SaveFormSettings() {
            GUI.Properties.Settings.Default.MainWindow = WindowState == WindowState.Normal
                ? new Rect(Left, Top, Width, Height)
                : RestoreBounds;
            // The sorting enum is stored as its int value. Application settings are saved before
            // the profile is updated and saved separately.
            GUI.Properties.Settings.Default.ContactsSorting = (int)UIContactList.SortingType;
            GUI.Properties.Settings.Default.Save();
            GwtalkProfile.Instance.Profile.CollapsedCategories = UIContactList.CollapsedCategoriesAsString;
            GwtalkProfile.Instance.Profile.ShowOfflineContactsCategories = UIContactList.DontShowingOfflineContactsCategoriesAsString;
            GwtalkProfile.Instance.Save();
        }

        /// <summary>
        /// Shows the given text as the message body under the localized recording title, with a
        /// warning icon, owned by this window.
        /// </summary>
        private void RecordCallFail(string number) {
            MessageBox.Show(this, number, Localization.GetString("God_LBRecordAudioGW"), MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        private void CallMessage(CallMessageArgs e) {
            MessageBox.Show(this, e.Message, Title, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Shows the transfer form modally, so the caller can read the args as soon as this
        /// returns. e.Cancel is set when the dialog result is not true (false or null) or when no
        /// contact is selected. Only otherwise is e.Number set to the chosen item's number.
        /// </summary>
        private void TransferCallMessage(CallTransferMessageArgs e) {
            var form = new Transfers.CallTransferForm(e.CallName) { Owner = this };
            if (form.ShowDialog() != true) {
                e.Cancel = true;
                return;
            }
            var item = form.GetSelectedContactItem();
            if (item == null) {
                e.Cancel = true;
                return;
            }
            e.Number = item.Number;
        }

        private void ShowRequestField(CommunicationProviders.Providers.LibPurple.LibPurpleChoiceField fields) {
            RLogger.Log(LogLevel.Info, "Choice of a resource for a file transfer requested");
        }

        /// <summary>
        /// The contact list asks for one online address book again: the account that holds the book's
        /// category type reads it.
        /// </summary>
        private void UpdateOnlineBookInContactList(string onlineAddressBookId, string categoryTypeTitle) {
            // The title is compared with the enum member's name. Only exchangeonlineab goes to
            // MsExchangeGod; any other title, null included, goes to GroupWiseGod.
            if (categoryTypeTitle == DataStore.Operations.CategoryType.exchangeonlineab.ToString()) {
                MainViewModel.Instance.MsExchangeGod.UpdateOnlineBook(onlineAddressBookId);
                return;
            }
            MainViewModel.Instance.GroupWiseGod.UpdateOnlineBook(onlineAddressBookId);
        }

        /// <summary>
        /// Buddies added to contacts in the store go to the roster of their account.
        /// </summary>
        private void AddBuddy(object sender, AddBuddiesEventArgs e) {
            // Each buddy is routed on its own by the event's buddy type. Types other than SIP and
            // SKYPE, or a provider that has not been created yet, leave the buddy out without any
            // error.
            foreach (var buddy in e.DataList) {
                if (e.BuddyType == BuddyType.SIP && _sipGod != null) {
                    _sipGod.AddBuddy(buddy.ID);
                }
                else if (e.BuddyType == BuddyType.SKYPE && _skypeGod != null) {
                    _skypeGod.AddBuddy(buddy.ID);
                }
            }
        }

        private void DeleteBuddyFromAccount(object sender, BuddiesEventArgs e) {
            // Acts only when the event asks for roster removal, the type is SIP and _sipGod
            // exists. Unlike AddBuddy, the whole list is passed in one call.
            if (e.NeedToRemoveFromRoaster && e.BuddyType == BuddyType.SIP && _sipGod != null) {
                _sipGod.DeleteBuddy(e.DataList);
            }
        }

        /// <summary>
        /// A file is sent from the contact's chat: the chat opens, where the file is chosen.
        /// </summary>
        private void SendFile(object sender, ContactListControls.Actions.EventRequestOfCommunicationArgs e) {
            // No file is chosen here. The contact's identity fields are copied into open-chat
            // arguments, with null and false in the remaining positions, and the factory opens
            // that chat.
            _chatCommandsFactory.CreateNewChatCommand(new ContactListControls.Actions.EventRequestOpenChatArgs(
                e.ContactId, e.DisplayName, e.Address, null, e.BuddyType, false));
        }

        /// <summary>
        /// Adapts an event signature to SaveFormSettings, so any event wired here saves both
        /// settings stores.
        /// </summary>
        private void SaveSettingChanges(object sender, EventArgs args) {
            SaveFormSettings();
        }

        private void OnOpenFileTransferEncrypt(object sender, EventArgs e) {
            RLogger.Log(LogLevel.Info, "An encrypted file transfer was opened");
        }

        private void OnOpenFileTransferDecrypt(object sender, EventArgs e) {
            RLogger.Log(LogLevel.Info, "An encrypted file transfer was opened for decryption");
        }

        /// <summary>
        /// The ringer and audio device lists are filled before SaveOldDevice runs. Call this only
        /// once: a second call would attach the worker handlers again, and each would then run
        /// twice per job.
        /// </summary>
        private void InitOldDevice() {
            TestAudioDevice.FillDevices(AudioDeviceType.Ringer);
            AudioDevice.FillDevices();

            _threadAudioDeviceChange.DoWork += ThreadAudioDeviceChange_DoWork;
            _threadAudioDeviceChange.RunWorkerCompleted += threadAudioDeviceChange_RunWorkerCompleted;
            _threadAudioDeviceChange.WorkerSupportsCancellation = true;

            SaveOldDevice();
        }
    }
    #endregion
}
#pragma warning restore 0067
