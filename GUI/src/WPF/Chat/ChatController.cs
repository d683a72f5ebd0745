/*
 * Keeps one lazily created window that lists the open one-to-one chats as items of a shared view
 * model, and routes chat addition, removal, selection and activation through it. Chats enter
 * through AddChat, which the group chat manager also calls for new chats. Contact removal and
 * update events from the contact list close, dispose or refresh the matching items. Window and
 * list changes mostly run through ChatControllerInvoker, which hands the work to WindowsInvoker
 * when that reports an invoke is required. Closing the window only hides it while chats remain;
 * once the list is empty the window is dropped and the next AddChat builds a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using DataStore;
using GUI.WPF.Chat.Factory;
using GUI.WPF.Chat.View;
using GUI.WPF.Chat.ViewModel;
using System.Windows.Threading;
using ElleLia.Providers;
using ContactListControls.Actions;
using CommunicationProviders;
using CommunicationProviders.MultiGroupChat;
using GUI.ChatManagement;
using GUI.Controls.Chat;
using DataStore.Operations;
using GUI.WPF.ChatGroup;
using GUI.WPF.ViewModel;
using GUI.WindowsFormExtensions;
using NLog;
using System.ComponentModel;
using GUI.Notifications;
using GUI.Infrastructure;

namespace GUI.WPF.Chat
{
    /// <summary>
    /// One shared instance whose constructor subscribes to contact list and group chat manager
    /// events, so a single controller receives every chat.
    /// </summary>
    public partial class ChatController : IChatController<ChatItemViewModel>
    {
        private const int GWL_STYLE = -16 ;        //Win32 index of the window style
        private const uint WS_MAXIMIZE = 0x1000000;  //Win32 style flag of a maximized window
        private const uint WS_MINIMIZE = 0x20000000;  //Win32 style flag of a minimized window

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private static ChatController _instance;
        /// <summary>
        /// Null until the first AddChat creates it, and set back to null by ChatWindowClosing once
        /// no chats remain; most members test it before use.
        /// </summary>
        private ChatWindow _window;
        /// <summary>
        /// Created once in the constructor and kept across window instances, so the chat list and
        /// selection outlive a closed window and are bound as DataContext of each new one.
        /// </summary>
        private ChatViewModel _viewModel;
        /// <summary>
        /// One notifier shared by every chat item the factory builds.
        /// </summary>
        private readonly ChatNotification _notification;
		private GroupChatController _gChatController;
		public GroupChatController GChatController 
		{
			get { return _gChatController; }
			private set { _gChatController = value; }
		}

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        #region Properties

        #region Instance

        /// <summary>
        /// Created on first access; later reads return the same controller, window and chat list.
        /// </summary>
        public static ChatController Instance 
        {
            get { return _instance ?? (_instance = new ChatController()) ; }
        }

        #endregion
        #region WindowIsActive

        /// <summary>
        /// False when no window exists; otherwise the window's IsActive is read through
        /// ChatControllerInvoker.
        /// </summary>
        public bool WindowIsActive
        {
            get
            {
                bool result = false;
                if (_window != null)
                {
                    ChatControllerInvoker(() => result = _window.IsActive);
                }

                return result;
            }
        }

        #endregion
        #region IsVisible

        /// <summary>
        /// Reads the window directly, without going through ChatControllerInvoker as WindowIsActive
        /// does.
        /// </summary>
        public bool IsVisible
        {
            get { return _window != null && _window.IsVisible; }
        }

        #endregion

        #region SendSMS

        private EventRequestOfCommunicationHandler _sendSms;
        public EventRequestOfCommunicationHandler SendSMS
        {
            get { return _sendSms; }
            set { _sendSms = value; }
        }

        #endregion

        #region MakeSipCall

        private EventRequestOfCommunicationHandler _makeSipCall;
        public EventRequestOfCommunicationHandler MakeSipCall
        {
            get { return _makeSipCall; }
            set { _makeSipCall = value; }
        }

        #endregion

        #region MakeSkypeCall

        private EventRequestOfCommunicationHandler _makeSkypeCall;
        public EventRequestOfCommunicationHandler MakeSkypeCall
        {
            get { return _makeSkypeCall; }
            set { _makeSkypeCall = value; }
        }

        #endregion

        #region MakePhoneCall

        private EventRequestOfCommunicationHandler _makePhoneCall;
        public EventRequestOfCommunicationHandler MakePhoneCall
        {
            get { return _makePhoneCall; }
            set { _makePhoneCall = value; }
        }

        #endregion

        #region ChatWindow

        /// <summary>
        /// The window as a plain Window, or null while none is open.
        /// </summary>
        public Window ChatWindow
        {
            get
            {
                Window result = null;

                if (_window != null)
                {
                    result = _window;
                }
                return result;
            }
        }

        #endregion
        #region SelectedItem

        /// <summary>
        /// Taken from the shared view model rather than from the window.
        /// </summary>
        public ChatItemViewModel SelectedItem
        {
            get { return _viewModel.SelectedItem; }
        }

        #endregion
        #region WindowState

        /// <summary>
        /// Reports Minimized when no window exists, so ChatNotification treats a missing window
        /// like a minimized one and alerts the user.
        /// </summary>
        public WindowState WindowState
        {
            get
            {
                var result = WindowState.Minimized;
                if (_window != null)
                {
                    ChatControllerInvoker(() => result =_window.WindowState);
                }
                return result;
            }
        }

        #endregion

        #region ChatCommands

        private ChatCommandsFactory _chatCommands;
        private ChatCommandsFactory ChatCommands
        {
            get { return _chatCommands; }
            set { _chatCommands = value; }
        }

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// The view model and notifier are built before AddChat is subscribed, because AddChat
        /// passes _notification to the item factory and adds to _viewModel.Items.
        /// </summary>
        private ChatController()
        {
            _viewModel = new ChatViewModel();
            _notification = new ChatNotification();
            ContactListMethods.Instance.ContactsRemovedEvent += OnContactsRemovedEvent;
            ContactListMethods.Instance.ContactsUpdatedEvent += OnContactsUpdatedEvent;
            ChatCommands = new ChatCommandsFactory();
            ChatCommands.PurpleProvider = ProviderFactory.LibPurpleProvider;
            GroupChatManager.Instance.CreatedNewChat += AddChat;
			GChatController = GroupChatController.GroupChat;
        }

        #endregion

        #region Methods

        #region Private

        /// <summary>
        /// Assumes _window exists; both ShowChat overloads check this before calling. The window is
        /// restored to Normal only when its Win32 style carries the minimize bit.
        /// </summary>
        private void ActiveChat()
        {
            ChatControllerInvoker(() =>
            {
                // Show makes a window hidden by ChatWindowClosing visible again before Activate;
                // the style check that follows handles a window that is shown but minimized.
                _window.Show();
                _window.Activate();

                //Get the WIN32's Windows Handle from the WPF object
                var hwnd = new WindowInteropHelper(_window).Handle;
                //Get the current Windows Style
                var style = GetWindowLong(hwnd, GWL_STYLE);
                //Check for Minimize Style using Mask
                if ((style & WS_MINIMIZE) == WS_MINIMIZE)
                {
                    //Change the windows state to Normal
                    _window.WindowState = WindowState.Normal;
                }
            });
        }

        #endregion

       #region EventHandlers

        /// <summary>
        /// For each removed contact, takes the first chat item whose chat ContactId equals the
        /// contact's id, closes that chat's session and removes the item. Items whose chat
        /// ContactId is -1 never match, so they stay open.
        /// </summary>
        private void OnContactsRemovedEvent(object sender, ContactsEventArgs e)
        {
            foreach (var contact in e.DataList)
            {
                ChatItemViewModel chatItem = _viewModel.Items.FirstOrDefault(item => item.Chat.ContactId != -1 && item.Chat.ContactId == contact.Id);
                if (chatItem != null)
                {
                    if (chatItem.Chat != null)
                    {
                        chatItem.Chat.CloseSession();
                    }
                    chatItem.Dispose();
                    // When this was the last chat, RemoveChat also closes the window.
                    RemoveChat(chatItem);
                }
            }
        }

        /// <summary>
        /// Refreshes the first matching item for each updated contact, using the same -1 exclusion
        /// as removal; contacts with no open chat are skipped.
        /// </summary>
        private void OnContactsUpdatedEvent(object sender, ContactsEventArgs e)
        {
            foreach (var contact in e.DataList)
            {
                ChatItemViewModel chatItem = _viewModel.Items.FirstOrDefault(item => item.Chat.ContactId != -1 && item.Chat.ContactId == contact.Id);
                if(chatItem!=null)
                    chatItem.Update();
            }
        }
        /// <summary>
        /// Also handed to ChatItemFactory as the item's removal callback. After removing the item
        /// it clears its chat's ImChatCreated flag. It then selects a default item, or closes the
        /// window when the list is empty.
        /// </summary>
        private void RemoveChat(ChatItemViewModel item)
        {
            ChatControllerInvoker(() =>
            {
                    _viewModel.Items.Remove(item);
                item.Chat.ImChatCreated = false;
                    if (_viewModel.Items.Count > 0)
                    {
                        _viewModel.SetDefaultSelectedItem();
                    }
                    else
                    {
                        // With an empty list ChatWindowClosing does not cancel, so this Close ends
                        // the window and sets _window to null.
                        _window.Close();
                    }
                    item.Dispose();
            } );
        }

        /// <summary>
        /// Runs whenever the window gains focus: it stops the blink started by BlinkWindow and
        /// hides the unread notice of the selected chat.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            ChatControllerInvoker(() =>
                {
                    _window.BlinkWindow(false);
                    if (_viewModel.SelectedItem != null)
                    {
                        _viewModel.SelectedItem.NotifyVisibility = Visibility.Collapsed;
                    }
                });
        }

        /// <summary>
        /// While chats remain, closing is cancelled and the window only hidden, so the chats keep
        /// their state and ShowChat or SetSelectedItem can show it again. With no chats, the
        /// toolbar chat button is hidden, both handlers are detached and _window is cleared, so the
        /// next AddChat creates and wires a fresh window.
        /// </summary>
        private void ChatWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ChatControllerInvoker(() =>
                {
                    if (_viewModel.Items.Count > 0)
                    {
                        e.Cancel = true;
                        _window.Hide();
                    }
                    else
                    {
                        MainViewModel.Instance.ToolBarContent.ChatVisibility = Visibility.Collapsed;
                        _window.Closing -= ChatWindowClosing;
                        _window.Activated -= Window_Activated;
                        _window = null;
                    }
                });
        }

        /// <summary>
        /// The return after WindowsInvoker.Invoke keeps the action from also running inline on the
        /// calling thread.
        /// </summary>
        private void ChatControllerInvoker(Action invoke)
        {
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(invoke);
                return;
            }
            invoke.Invoke();
        }
        #endregion
        /// <summary>
        /// Renames every item whose ContactId matches, not only the first; with no match nothing
        /// changes. Runs on the calling thread without the invoker.
        /// </summary>
        public void ChangeDisplayName(long contactId, string newDisplayName)
        {
            IEnumerable<ChatItemViewModel> items = _viewModel.Items.Where(t => t.ContactId == contactId);
            foreach (ChatItemViewModel item in items)
                item.DisplayName = newDisplayName;
        }

        /// <summary>
        /// Blinks only when a window exists and lacks focus; Window_Activated turns the blink off
        /// again.
        /// </summary>
        public void BlinkWindow()
        {
            ChatControllerInvoker(()=>
                {
                    if (_window != null && !WindowIsActive)
                        _window.BlinkWindow(true);
                } );
        }

        /// <summary>
        /// Used by ChatNotification when the window is hidden: the window is shown but kept
        /// minimized.
        /// </summary>
        public void ShowMinimize()
        {
            if (_window != null)
            {
                ChatControllerInvoker(()=> 
                    {
                    _window.Show();
                    _window.WindowState = WindowState.Minimized;
                    });
            }
        }

        /// <summary>
        /// Requires a selected item, since it is dereferenced without a check.
        /// </summary>
        public void Update()
        {
            _viewModel.SelectedItem.Update();
        }

        #region IChatController Members

        /// <summary>
        /// The factory builds an item for the chat. If the list already Contains an equal item, the
        /// new one is disposed and nothing else changes, so a repeated call adds no duplicate as
        /// far as the item's equality recognises it. Otherwise the item is added and the toolbar
        /// chat button shown. A new window is created, wired, shown and selected on this item. An
        /// existing window switches to the new item only for outgoing chats, or when it was
        /// minimized, in which case it is also restored.
        /// </summary>
        public void AddChat(BaseChat chat)
        {
            ChatControllerInvoker(() =>
                {
                    ChatItemViewModel chatItem = ChatItemFactory.GetChatItem(chat, _notification, RemoveChat);
                    bool itemContains = _viewModel.Items.Contains(chatItem);
                    if (itemContains)
                    {
                        chatItem.Dispose();
                        return;
                    }
                    _viewModel.Items.Add(chatItem);
                    MainViewModel.Instance.ToolBarContent.ChatVisibility = Visibility.Visible;
                    if (_window == null)
                    {
                        _window = new ChatWindow();
                        // Handlers are attached once per window; ChatWindowClosing detaches them
                        // when the window is dropped.
                        _window.Closing += ChatWindowClosing;
                        _window.DataContext = _viewModel;
                        _window.Activated += Window_Activated;
                        _window.Show();
                        _viewModel.SelectedItem = chatItem;
                    }
                    else
                    {
                        // An incoming chat leaves the current selection alone while the window is
                        // not minimized.
                        if(!chat.IsIncoming)
                        _viewModel.SelectedItem = chatItem;
                        //Get the WIN32's Windows Handle from the WPF object
                        var hwnd = new WindowInteropHelper(_window).Handle;
                        //Get the current Windows Style
                        var style = GetWindowLong(hwnd, GWL_STYLE);
                        //Check for Minimize Style using Mask
                        if ((style & WS_MINIMIZE) == WS_MINIMIZE)
                        {
                            //Change the windows state to Normal
                            _window.WindowState = WindowState.Normal;
                            // A minimized window is restored onto the new chat even when the chat
                            // is incoming.
                            _viewModel.SelectedItem = chatItem;
                        }
                    }
                });
        }

        /// <summary>
        /// Does nothing when no window exists or it already has focus.
        /// </summary>
        public void ShowChat()
        {
            if (_window != null && !WindowIsActive)
            {
                ActiveChat();
            }
        }

        /// <summary>
        /// The item is selected only in that same case; if the window is already active, the
        /// selection is left unchanged.
        /// </summary>
        public void ShowChat(ChatItemViewModel selectItem)
        {
            if (_window != null && !WindowIsActive)
            {
                ActiveChat();
                _viewModel.SelectedItem = selectItem;
            }
        }
        #endregion

        /// <summary>
        /// Selects the item that wraps this exact chat object, if there is one, then always shows
        /// and activates the window; ActiveChat uses _window, so a window must exist.
        /// </summary>
        public void SetSelectedItem(BaseChat chat)
        {
            ChatItemViewModel selectedItem = GetChatFromBaseChat(chat);
            if (selectedItem != null)
            {
                _viewModel.SelectedItem = selectedItem;
            }
            ActiveChat();
        }

        /// <summary>
        /// Matches by reference, so only the item holding this very chat instance is found; null
        /// when none does.
        /// </summary>
        private ChatItemViewModel GetChatFromBaseChat(BaseChat chat)
        {
            return _viewModel.Items.FirstOrDefault(x => ReferenceEquals(x.Chat, chat));
        }

        /// <summary>
        /// First item with this remote address, or null.
        /// </summary>
        public ChatItemViewModel GetChat(string remoteAddress)
        {
            return _viewModel.Items.FirstOrDefault(x => x.RemoteAddress == remoteAddress);
        }

        #endregion
    }
}
