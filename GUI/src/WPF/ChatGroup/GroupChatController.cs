/*
 * Drives the single multi group chat window and its view model in response to events raised by
 * GroupChatManager, which it subscribes to once, when the singleton is first created.
 * RenewConversation and LoadPreview first ask the user whether to leave a running chat. They then
 * close the current window and have the manager set up a new host or a preview. The manager's
 * new-chat event then builds or reuses the window and shows the chat. The window, its view model
 * and the loading flag are shared by all handlers. Work that touches the window goes through
 * ChatControllerInvoker, so it reaches the UI thread when called from another thread.
 */
namespace GUI.WPF.ChatGroup
{
    #region

    using Localization = Locale.Localization;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Interop;

    using NLog;

    using CommunicationProviders;
    using CommunicationProviders.MultiGroupChat;

    using DataStore;
    using DataStore.Operations;
    using DataStore.Presences;

    using Enums = ElleLia.Enums;

    using Locale;

    using ElleLia.Common;

    using ContactListControls.Actions;

    using GUI.WindowsFormExtensions;

    using WPF.Chat;

    using WPF.MultiGroupChat.ViewModel;

    using GUI.WPF.MultiGroupChat.View;
    using GUI.WPF.ViewModel;

    #endregion

    public class GroupChatController : IChatController<MultiGroupChatItemViewModel>
    {
        #region Constants

        /// <summary>
        /// Index passed to GetWindowLong to read the window's style bits.
        /// </summary>
        private const int GWL_STYLE = -16;

        private const uint WS_MAXIMIZE = 0x01000000;

        /// <summary>
        /// Style bit tested in ActiveMultiGroupChat to detect a minimized window.
        /// </summary>
        private const uint WS_MINIMIZE = 0x20000000;

        #endregion

        /// <summary>
        /// Lazily creates the controller with a double-checked lock, so the constructor and its
        /// event subscriptions run once per process.
        /// </summary>
        public static GroupChatController GroupChat
        {
            get
            {
                if (_groupChatController == null)
                {
                    lock (padlock)
                    {
                        if (_groupChatController == null)
                        {
                            _groupChatController = new GroupChatController();
                        }
                    }
                }

                return _groupChatController;
            }
        }

        /// <summary>
        /// The preview view model, notification and command factory are created before
        /// InitGroupChatActions subscribes, because the handlers it hooks use them.
        /// </summary>
        protected GroupChatController()
        {
            // init single preview
            this._previewViewModel = new GUI.WPF.ChatGroup.ViewModel.PreviewParticipantsViewModel();
            this._notification = new ChatNotification();

            // init command manager
            this.ChatCommands = new GUI.ChatManagement.ChatCommandsFactory();
            this.InitGroupChatActions();

            this.ChatCommands.PurpleProvider = ProviderFactory.LibPurpleProvider;
        }

        private GUI.ChatManagement.ChatCommandsFactory ChatCommands { get; set; }

        /// <summary>
        /// The loading flag is true from before the old chat is closed until every participant has
        /// been added. While it is true, AutoSaveMultiGroupChat does nothing, so the name setup and
        /// each participant addition do not trigger a save.
        /// </summary>
        public void RenewConversation(string conversationName, List<Participant> participants, Guid guid)
        {
            if (this.QuestionToCompleteGroupChat())
            {
                this._gChatInLoadingProcess = true;
                // fast message and close current GChat or Preview GChat(if it was open)
                this.LeaveMultiGruopChat();

                // Initialize a new group chat with name
                GroupChatManager.Instance.InitGroupChatName(conversationName);

                // The host must exist before participants are added: AddParticipantsToGroupChat
                // does nothing unless the current chat is a GroupChatHost.
                GroupChatManager.Instance.CreateGroupChatHost(guid);

                // add participants
                this.AddParticipantsToGroupChat(participants);
                this._gChatInLoadingProcess = false;
            }
        }

        /// <summary>
        /// Same confirmation and teardown as RenewConversation, but the participants go straight to
        /// the manager's preview and the loading flag is not set.
        /// </summary>
        public void LoadPreview(string conversationName, List<Participant> participants, Guid guid)
        {
            if (this.QuestionToCompleteGroupChat())
            {
                // fast message and close current GChat or Preview GChat(if it was open)
                this.LeaveMultiGruopChat();

                // Initialize a new group chat with name
                GroupChatManager.Instance.InitGroupChatName(conversationName);

                GroupChatManager.Instance.CreatePreviewGroupChat(guid, participants);
            }
        }

        /// <summary>
        /// Two cases: when a view model exists, the selected chat is closed and then the window.
        /// When only a window exists, as with a preview, it is simply closed. The field is nulled
        /// before Close, so handlers that run during closing see no window. The view model field is
        /// not cleared here.
        /// </summary>
        public void LeaveMultiGruopChat()
        {
            if (this._multiGroupChatViewModel != null)
            {
                try
                {
                    var groupChat = this._multiGroupChatWindow;
                    this._multiGroupChatWindow = null;
                    // Unhooked before Close so the closing window no longer calls back into this
                    // controller.
                    groupChat.Activated -= this.MultiGroupChatWindow_Activated;

                    // The finally closes the window even if CloseChat throws; the outer catch then
                    // only logs the message.
                    try
                    {
                        this._multiGroupChatViewModel.SelectedItem.CloseChat();
                    }
                    finally
                    {
                        groupChat.OnlyHideWindow = false;
                        groupChat.DataContext = null;
                        groupChat.Close();
                    }
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex.Message);
                }
            }
            else if (this._multiGroupChatWindow != null)
            {
                var preview = this._multiGroupChatWindow;
                this._multiGroupChatWindow = null;
                preview.OnlyHideWindow = false;
                preview.Close();
            }
        }

        /// <summary>
        /// Requires an existing view model with a selected item.
        /// </summary>
        public void ChangeNameMultiGruopChat(string newName)
        {
            this._multiGroupChatViewModel.SelectedItem.ChangeGroupChatName(newName);
        }



        #region Implementation
        #region MultiGrpChat



        /// <summary>
        /// Runs on the UI thread and returns true unless the user rejects the dialog. The prompt
        /// appears only when no chat is current and e.Data is false. A null DialogResult counts as
        /// acceptance; only an explicit false returns false.
        /// </summary>
        private bool OnNewGroupChatNameSetup(EventArgs<bool> e)
        {
            return (bool)WindowsInvoker.InvokeReturnObject(() =>
            {
                var retvalue = true;

                // ask user
                if (GroupChatManager.Instance.CurrentMultiGroupChat == null && !e.Data)
                {
                    var selectName = GroupChatWindowBuilder.Instance.BuildSelectConversationWindow();
                    selectName.ShowDialog();
                    if (selectName.DialogResult != null && !(bool)selectName.DialogResult)
                    {
                        retvalue = false;
                    }
                }

                return retvalue;
            });
        }

        /// <summary>
        /// Participants whose buddy cannot be found are skipped. For each one found, a chat command
        /// is issued with its account id.
        /// </summary>
        public void AddParticipantsToGroupChat(List<Participant> participants)
        {
            var chat = GroupChatManager.Instance.CurrentMultiGroupChat as GroupChatHost;

            if (chat != null)
            {
                foreach (var element in participants)
                {
                    var type = element.RepBuddyType;
                    // A MultiGroupChat type is looked up as Chat, but the original RepBuddyType is
                    // still passed in the request arguments.
                    if (type == Enums.BuddyType.MultiGroupChat)
                    {
                        type = Enums.BuddyType.Chat;
                    }

                    var buddy = ContactListMethods.Instance.GetBuddy(element.RepBuddy, type, true);
                    if (buddy != null)
                    {
                        var accId = ContactListMethods.Instance.PresenceMap.GetAccountID(buddy.Contact.Id, buddy);

                        var args = new EventRequestOpenChatArgs(buddy.Contact.Id, buddy.Contact.Display_Name, buddy.buddy1, accId, element.RepBuddyType, true);
                        this.ChatCommands.CreateNewChatCommand(args);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true unless the user answers No. The question is asked only when a current chat
        /// exists and has at least one participant; an empty or absent chat continues silently.
        /// </summary>
        private bool QuestionToCompleteGroupChat()
        {
            var retValue = true;

            // ask the user to leave the current chat
            if (GroupChatManager.Instance.CurrentMultiGroupChat != null && GroupChatManager.Instance.CurrentMultiGroupChat.Participants.Length > 0)
            {
                var quest = string.Format(Localization.GetString("Group.LeaveChatQuestion"), GroupChatManager.Instance.CurrentMultiGroupChat.ChatName);
                var result = MessageBox.Show(quest, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.OK);

                if (result == MessageBoxResult.No)
                {
                    retValue = false;
                }
            }

            return retValue;
        }

        #region Init section

        /// <summary>
        /// Handlers are subscribed once from the constructor and are never removed, matching the
        /// singleton's lifetime.
        /// </summary>
        private void InitGroupChatActions()
        {
            // GroupChatManager internal events
            GroupChatManager.Instance.ActivateGroupChatWindow += this.OnIntentWindowActivate;
            GroupChatManager.Instance.CreateNewGroupChatEvent += this.ShowOrCreateMultiGroupChat;
            GroupChatManager.Instance.ErrorGroupChatCreating += this.OnErrorGroupChatCreating;

            // external GroupChatManager events
            GroupChatManager.Instance.InvitationToAnotherGroupChat += this.OnAnotherGroupChatInvitation;

            GroupChatManager.Instance.NewGroupChatNameSetup += this.OnNewGroupChatNameSetup;
            GroupChatManager.Instance.WarningMessageShow += this.OnWarningMessageShow;
        }

        /// <summary>
        /// Shows the manager's warning text with no owner window.
        /// </summary>
        private void OnWarningMessageShow(object sender, EventArgs<string> e)
        {
            MesageBoxEx.SpecialMessageBox(null, e.Data, "ChatWindow.ErrorSendingMessage", MessageBoxImage.Asterisk, SpecialButton.Ok);
        }

        #endregion

        #region GroupChatManager external events

        /// <summary>
        /// The current window, which may be null, is passed to the message box, and the user's
        /// answer goes back to the manager.
        /// </summary>
        private MessageBoxResult OnAnotherGroupChatInvitation(AnotherGroupChatEventArgs e)
        {
            var result = MesageBoxEx.ShowMessageInSTAThread(this._multiGroupChatWindow, e);
            return result;
        }

        /// <summary>
        /// Each event builds a fresh item view model and hooks four handlers, which
        /// OnMultigroupChatEnded removes again. A window is built only when none exists. When the
        /// window survived the end of a chat, its view model was nulled there, so a new one is
        /// created and set as DataContext. Any exception is logged, and the manager's current chat
        /// is closed so a half-built chat does not stay open.
        /// </summary>
        private void ShowOrCreateMultiGroupChat(object sender, GroupChatEventArgs e)
        {
            this.ChatControllerInvoker(() =>
            {
                try
                {
                    // Do not show preview view
                    this._previewViewModel.PreviewBorderVisibility = Visibility.Collapsed;

                    var chatVm = new MultiGroupChatItemViewModel(e.GroupChat, this._notification, this._previewViewModel);
                    chatVm.Participants.CollectionChanged += this.OnMultigroupChatParticipantsCollectionChanged;
                    chatVm.OnMultiGroupChatEnded += this.OnMultigroupChatEnded;
                    chatVm.OnIntentWindowActivete += this.OnIntentWindowActivate;
                    chatVm.GroupChatNameChanged += this.OnGroupChatNameChanged;
                    
                    // Shows the toolbar entry for the multi group chat.
                    MainViewModel.Instance.ToolBarContent.MultiGroupChatVisibility = Visibility.Visible;

                    if (this._multiGroupChatWindow == null)
                    {
                        this._multiGroupChatViewModel = new MultiGroupChatViewModel(this._previewViewModel);

                        this._multiGroupChatWindow = GroupChatWindowBuilder.Instance.BuildMultiGroupChatWindow(this._multiGroupChatViewModel);
                        this._multiGroupChatWindow.Show();

                        this._multiGroupChatWindow.Activated += this.MultiGroupChatWindow_Activated;
                    }

                    // True here unless the builder returned null.
                    if (this._multiGroupChatWindow != null)
                    {
                        if (this._multiGroupChatViewModel == null)
                        {
                            this._multiGroupChatViewModel = new MultiGroupChatViewModel(this._previewViewModel);
                            this._multiGroupChatWindow.DataContext = this._multiGroupChatViewModel;
                        }

                        // Clearing before adding keeps at most one chat item in the window.
                        this._multiGroupChatViewModel.Items.Clear();
                        this._multiGroupChatViewModel.Items.Add(chatVm);
                    }

                    this.ActiveMultiGroupChat();
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex.Message);
                    if (GroupChatManager.Instance.CurrentMultiGroupChat != null)
                    {
                        GroupChatManager.Instance.CurrentMultiGroupChat.CloseChat(true);
                    }
                }
            });
        }

        private void OnGroupChatNameChanged(object sender, EventArgs e)
        {
            AutoSaveMultiGroupChat();
        }

        private void OnMultigroupChatParticipantsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            AutoSaveMultiGroupChat();
        }

        /// <summary>
        /// Saves first, while the view model is still set. It then unhooks every handler attached
        /// in ShowOrCreateMultiGroupChat and disposes the item and the window's view model. The
        /// window itself is kept, so the next chat reuses it.
        /// </summary>
        private void OnMultigroupChatEnded(object sender, EventArgs e)
        {
            AutoSaveMultiGroupChat();

            this.ChatControllerInvoker(() =>
            {
                var chat = sender as MultiGroupChatItemViewModel;
                if (chat != null)
                {
                    chat.OnMultiGroupChatEnded -= this.OnMultigroupChatEnded;
                    chat.OnIntentWindowActivete -= this.OnIntentWindowActivate;
                    chat.GroupChatNameChanged -= this.OnGroupChatNameChanged;
                    chat.Participants.CollectionChanged -= this.OnMultigroupChatParticipantsCollectionChanged;
                    chat.Dispose();
                }
                
                this._multiGroupChatViewModel.Dispose();
                this._multiGroupChatViewModel = null;
            });
        }

        /// <summary>
        /// Saving is skipped when there is no view model or while RenewConversation is loading.
        /// </summary>
        private void AutoSaveMultiGroupChat()
        {
            if (this._multiGroupChatViewModel != null && this._gChatInLoadingProcess == false)
            {
                this.ChatControllerInvoker(() =>
                {
                    this._multiGroupChatViewModel.SaveMultiGroupChat();
                });
            }
        }

        /// <summary>
        /// Runs the action through WindowsInvoker when it reports that invoke is required, and
        /// calls it directly otherwise.
        /// </summary>
        private void ChatControllerInvoker(Action invoke)
        {
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(invoke);
            }
            else
            {
                invoke();
            }
        }

        /// <summary>
        /// Does nothing without a view model. SetDefaultSelectedItem runs first, so any later
        /// assignment of SelectedItem overrides the default. The native style is read because a
        /// minimized window is restored before activation. For example, a style with bit 0x20000000
        /// set gets Normal state and Visible before Activate and Show. Errors are logged with the
        /// method name prefixed.
        /// </summary>
        private void ActiveMultiGroupChat()
        {
            this.ChatControllerInvoker(() =>
                {
                    try
                    {
                        if (this._multiGroupChatViewModel != null)
                        {
                            // activate first item in the ME chat collection
                            this._multiGroupChatViewModel.SetDefaultSelectedItem();

                            var wih = new WindowInteropHelper(this._multiGroupChatWindow);
                            var hWnd = wih.Handle;

                            var windowStyle = GetWindowLong(hWnd, GWL_STYLE);
                            if ((windowStyle & WS_MINIMIZE) == WS_MINIMIZE)
                            {
                                this._multiGroupChatWindow.WindowState = WindowState.Normal;
                                this._multiGroupChatWindow.Visibility = Visibility.Visible;
                            }

                            this._multiGroupChatWindow.Activate();
                            this._multiGroupChatWindow.Show();
                        }
                    }
                    catch (Exception ex)
                    {
                        string errorInfo = string.Format("ActiveMultigroupChat: {0}", ex.Message);
                        RLogger.Log(LogLevel.Error, errorInfo);
                    }
                });
        }

        /// <summary>
        /// Raised both by the manager and by each chat item.
        /// </summary>
        private void OnIntentWindowActivate(object sender, EventArgs e)
        {
            this.ActiveMultiGroupChat();
        }

        /// <summary>
        /// Shows the manager's error text in a plain message box on the UI thread.
        /// </summary>
        private void OnErrorGroupChatCreating(object sender, GChatErrorEventArgs e)
        {
            this.ChatControllerInvoker(() =>
            {
                MessageBox.Show(e.ErrorMessage);
            });
        }

        #endregion

        #endregion

        #endregion

        #region Controller section

        /// <summary>
        /// On activation, stops the blink started by BlinkWindow and reselects the default item.
        /// </summary>
        private void MultiGroupChatWindow_Activated(object sender, EventArgs e)
        {
            this.ChatControllerInvoker(() =>
                {
                    if (this._multiGroupChatWindow != null)
                    {
                        this._multiGroupChatWindow.BlinkWindow(false);
                        this._multiGroupChatWindow.Visibility = Visibility.Visible;
                        this._multiGroupChatWindow.Activate();
                    }

                    if (this._multiGroupChatViewModel != null)
                    {
                        this._multiGroupChatViewModel.SetDefaultSelectedItem();
                    }
                });
        }

        /// <summary>
        /// Requires a view model; it is null after a chat has ended.
        /// </summary>
        public MultiGroupChatItemViewModel SelectedItem
        {
            get
            {
                return this._multiGroupChatViewModel.SelectedItem;
            }
        }

        /// <summary>
        /// Reports Minimized when there is no window. Otherwise the delegate run through
        /// ChatControllerInvoker writes the window's state into result.
        /// </summary>
        public WindowState WindowState
        {
            get
            {
                var result = WindowState.Minimized;
                if (this._multiGroupChatWindow != null)
                {
                    this.ChatControllerInvoker(() =>
                    {
                        result = this._multiGroupChatWindow.WindowState;
                    });
                }

                return result;
            }
        }

        /// <summary>
        /// False when no window exists.
        /// </summary>
        public bool WindowIsActive
        {
            get
            {
                var result = false;
                if (this._multiGroupChatWindow != null)
                {
                    this.ChatControllerInvoker(() =>
                    {
                        result = this._multiGroupChatWindow.IsActive;
                    });
                }

                return result;
            }
        }

        /// <summary>
        /// Reads the window without going through ChatControllerInvoker.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return this._multiGroupChatWindow != null && this._multiGroupChatWindow.IsVisible;
            }
        }

        /// <summary>
        /// Win32 call used to read the window style; the int result is masked with the uint
        /// constants.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Shows the window and then minimizes it, so it opens without taking focus from the
        /// current window.
        /// </summary>
        public void ShowMinimize()
        {
            if (this._multiGroupChatWindow != null)
            {
                this.ChatControllerInvoker(() =>
                {
                    this._multiGroupChatWindow.Show();
                    this._multiGroupChatWindow.WindowState = WindowState.Minimized;
                });
            }
        }

        /// <summary>
        /// Acts only when the window exists and is not active. The item is selected after
        /// activation because activation selects the default item.
        /// </summary>
        public void ShowChat(MultiGroupChatItemViewModel selectItem)
        {
            if (this._multiGroupChatWindow != null && !this._multiGroupChatWindow.IsActive)
            {
                // activate chat window
                this.ActiveMultiGroupChat();
                this._multiGroupChatViewModel.SelectedItem = selectItem;
            }
        }

        /// <summary>
        /// Blinks only when the window exists and is not active. WindowIsActive is already on the
        /// UI thread here, so its own invoker call runs directly.
        /// </summary>
        public void BlinkWindow()
        {
            this.ChatControllerInvoker(() =>
            {
                if (this._multiGroupChatWindow != null && !this.WindowIsActive)
                {
                    this._multiGroupChatWindow.BlinkWindow(true);
                }
            });
        }

        #endregion

        #region Fields

        #region Static

        /// <summary>
        /// object for lock
        /// </summary>
        private static object padlock = new object();

        /// <summary>
        /// the main group chat object
        /// </summary>
        protected static GroupChatController _groupChatController = null;

        #endregion

        #region Controls

        /// <summary>
        /// One notification instance is shared by every chat item view model.
        /// </summary>
        private ChatNotification _notification;

        #endregion

        #region Menu Chat

        /// <summary>
        /// window for menu chat
        /// </summary>
        private MultiGroupChatWindow _multiGroupChatWindow = null;

        /// <summary>
        /// viewmodel for menu chat
        /// </summary>
        private MultiGroupChatViewModel _multiGroupChatViewModel = null;

        #endregion

        #region Preview Chat

        /// <summary>
        /// single preview user image
        /// </summary>
        private ViewModel.PreviewParticipantsViewModel _previewViewModel = null;

        #endregion

        /// <summary>
        /// Logger for this class; errors are recorded with their message only.
        /// </summary>
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// load an exists GChat, auto save will disable
        /// </summary>
        private bool _gChatInLoadingProcess = false;

        /// <summary>
        /// lock object
        /// </summary>
        private static object RLockObject = new object();

        #endregion
    }
}
