/*
 * Builds the main window's interface in code: a tray icon menu, a call list popup, a toolbar, a
 * search box and a hosted contact list, all docked in one panel. F1 opens help. One group chat
 * history window is reused on later clicks and forgotten once it closes.
 */
using GUI.Enums;
using GUI.Forms;
using GUI.SkypeAuth;
using GUI.WPF.ChatGroupHistory;
using GUI.WPF.Controls;
using GUI.WPF.License.View;
using GUI.WPF.License.ViewModel;
using GUI.WPF.Settings;
using GUI.WPF.Settings.ViewModel;
using GUI.WPF.SkypeAuth;
using GUI.WPF.SMSForm;
using GUI.WPF.StaticTools;
using GUI.WPF.Transfers;
using Hardcodet.Wpf.TaskbarNotification;
using LibPurpleObject;
using NLog;
using RestSharp;
using ElleLia.Enums;
using ElleLia.Providers;
using GarviDex.Common;
using GarviDex.Objects;
using QualeZa.Args;
using System;
using System.Diagnostics;
using System.Web.Services;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using GUI.SkypeAuth;
using GUI.WPF.ChoiceAccount.View;
using GUI.WPF.ChoiceAccount.ViewModel;
using System.Windows.Interop;
using DataStore.Operations.NameResolving;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
using CommunicationProviders.MultiGroupChat;
using CommunicationProviders.Providers.LibPurple;
using GUI.Controls;
using GUI.WPF.Controls.MainMenu;
using Locale;
using System;

namespace GUI.WPF
{
    public partial class MainWindow
    {
        private const string HelpUrl = "https://help.example/";

        private void MainWindow_OnKeyPressed(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Only F1 is handled; any other key does nothing here.
                case Key.F1: Process.Start(HelpUrl); break;
            }
        }
     
        private void GroupChatIconClicked(object sender, RoutedEventArgs e)
        {
            GroupChatManager.Instance.CreateGroupChatHost();
        }

        #region History icons

        private void GroupChatHistoryIcon_Click(object sender, RoutedEventArgs e)
        {
            ShowGroupChatHistory();
        }

        private void ShowGroupChatHistory()
        {
            // A closed window cannot be shown again, so the field is null whenever a new window
            // must be built. Its filter and history load before the first Show.
            if (_groupChatHistoryWindow == null)
            {
                _groupChatHistoryWindow = new GroupChatHistoryWindow();
                _groupChatHistoryWindow.DataContext = new GroupChatHistoryViewModel();
                _groupChatHistoryWindow.UpdateHistoryFilter();
                _groupChatHistoryWindow.UpdateHistory();
                _groupChatHistoryWindow.Closed += OnGroupChatHistoryClosed;
                _groupChatHistoryWindow.Show();
            }
            else
            {
                _groupChatHistoryWindow.UpdateHistory();
                _groupChatHistoryWindow.Show();
                _groupChatHistoryWindow.Activate();
                // Restores the window if it was minimized.
                _groupChatHistoryWindow.WindowState = WindowState.Normal;
            }
        }

        void OnGroupChatHistoryClosed(object sender, EventArgs e)
        {
            if (_groupChatHistoryWindow != null)
            {
                // Unhooking and clearing the field lets the next click build a fresh window.
                _groupChatHistoryWindow.Closed -= OnGroupChatHistoryClosed;
                _groupChatHistoryWindow = null;
            }
        }

        #endregion

        /// <summary>
        /// The _contentLoaded flag makes repeat calls do nothing. The call list popup is open only
        /// while its list has items. The contact list host is added last with no dock, so it fills
        /// the space below the top-docked controls.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }

            _contentLoaded = true;

            Closing += Window_Closing;
            KeyDown += MainWindow_OnKeyPressed;
            Loaded += Window_Loaded;

            var closeMenuItem = new MenuItem { Header = "Close" };
            closeMenuItem.Click += ClickToClose;
            var closeContextMenu = new ContextMenu();
            closeContextMenu.Items.Add(closeMenuItem);
            Resources["CloseContextMenu"] = closeContextMenu;

            UITooltipPopup = new Popup { StaysOpen = false, AllowsTransparency = true };

            UICallListPopup = new Popup { StaysOpen = false, AllowsTransparency = true };
            UICallListPopup.MouseMove += UICallListPopup_MouseMove_1;

            Calls = new ListBox { DisplayMemberPath = "Call.DisplayName" };
            Calls.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("CallListContent.Calls"));
            UICallListPopup.Child = Calls;
            UICallListPopup.SetBinding(Popup.HorizontalOffsetProperty, new Binding("CallListContent.HorizontalOffset"));
            UICallListPopup.SetBinding(Popup.VerticalOffsetProperty, new Binding("CallListContent.VerticalOffset"));
            UICallListPopup.SetBinding(Popup.IsOpenProperty, new Binding("HasItems") { Source = Calls, Mode = BindingMode.OneWay });

            TrayIconSetOnlineStatus = new MenuItem { Header = "Online" };
            TrayIconSetOnlineStatus.Click += TrayIconOnline;

            TrayIconSetAwayStatus = new MenuItem { Header = "Away" };
            TrayIconSetAwayStatus.Click += TrayIconAway;

            TrayIconSetDndStatus = new MenuItem { Header = "Do not disturb" };
            TrayIconSetDndStatus.Click += TrayIConDND;

            TrayIconSetInvisibleStatus = new MenuItem { Header = "Invisible" };
            TrayIconSetInvisibleStatus.Click += TrayIconInvisible;

            TrayIconSetOfflineStatus = new MenuItem { Header = "Offline" };
            TrayIconSetOfflineStatus.Click += TrayIconOffline;

            TrayIconShowKomnicator = new MenuItem { Header = "Show Komnicator" };
            TrayIconShowKomnicator.Click += TrayIconShowKomnicator_Click;

            TrayIconExit = new MenuItem { Header = "Exit" };
            TrayIconExit.Click += TrayIconExit_Click;

            var trayMenu = new ContextMenu();
            trayMenu.Items.Add(TrayIconSetOnlineStatus);
            trayMenu.Items.Add(TrayIconSetAwayStatus);
            trayMenu.Items.Add(TrayIconSetDndStatus);
            trayMenu.Items.Add(TrayIconSetInvisibleStatus);
            trayMenu.Items.Add(TrayIconSetOfflineStatus);
            trayMenu.Items.Add(new Separator());
            trayMenu.Items.Add(TrayIconShowKomnicator);
            trayMenu.Items.Add(TrayIconExit);
            Resources["SysTrayMenu"] = trayMenu;

            NotifyIcon = new TaskbarIcon { ContextMenu = trayMenu };
            NotifyIcon.TrayLeftMouseUp += (sender, e) => NotifyIconOnClick();
            NotifyIcon.TrayMouseDoubleClick += (sender, e) => NotifyIconOnDoubleClick();

            MainMenu = new KomnicatorMenu();

            var toolBar = new WrapPanel { Orientation = Orientation.Horizontal };
            toolBar.Children.Add(CreateToolButton("SMS history", SMSHistoryIcon_Click));
            toolBar.Children.Add(CreateToolButton("Call history", CallHistoryIcon_Click));
            toolBar.Children.Add(CreateToolButton("File history", FileHistoryIcon_Click));
            toolBar.Children.Add(CreateToolButton("Group chat history", GroupChatHistoryIcon_Click));
            toolBar.Children.Add(CreateToolButton("Settings", SettingsIcon_Click));
            toolBar.Children.Add(CreateToolButton("Log", LogIconClicked));
            toolBar.Children.Add(CreateToolButton("Chat", ChatIconClicked));
            toolBar.Children.Add(CreateToolButton("Skype authorization", AuthSkypeBuddyIcon));
            toolBar.Children.Add(CreateToolButton("Send SMS", SendSMSIcon_Click));

            CallsButton = CreateToolButton("Calls", CallIconClicked);
            toolBar.Children.Add(CallsButton);

            GroupChatButton = CreateToolButton("Group chat", GroupChatIconClicked);
            toolBar.Children.Add(GroupChatButton);

            toolBar.Children.Add(CreateToolButton("Add group", AddGroup_Click));
            toolBar.Children.Add(CreateToolButton("Add contact", AddContact_Click));

            UIPopupPhones = new GUI.WPF.Controls.PopupPhones.PopupPhones();
            UITextBoxMainFilter = new GUI.WPF.Controls.TextBoxSearchBox();
            UITextBoxMainFilter.Serach += SearchingContacts;
            UIContactList = new GUI.Controls.ContactList();

            var layoutRoot = new DockPanel();

            DockPanel.SetDock(MainMenu, Dock.Top);
            layoutRoot.Children.Add(MainMenu);

            DockPanel.SetDock(toolBar, Dock.Top);
            layoutRoot.Children.Add(toolBar);

            DockPanel.SetDock(UITextBoxMainFilter, Dock.Top);
            layoutRoot.Children.Add(UITextBoxMainFilter);

            DockPanel.SetDock(UIPopupPhones, Dock.Top);
            layoutRoot.Children.Add(UIPopupPhones);

            DockPanel.SetDock(UITooltipPopup, Dock.Top);
            layoutRoot.Children.Add(UITooltipPopup);

            DockPanel.SetDock(UICallListPopup, Dock.Top);
            layoutRoot.Children.Add(UICallListPopup);

            DockPanel.SetDock(NotifyIcon, Dock.Top);
            layoutRoot.Children.Add(NotifyIcon);

            layoutRoot.Children.Add(new System.Windows.Forms.Integration.WindowsFormsHost { Child = UIContactList });

            Content = layoutRoot;
        }

        /// <summary>
        /// Each toolbar button shows plain text and runs the given handler when clicked.
        /// </summary>
        private static Button CreateToolButton(string text, RoutedEventHandler click)
        {
            var button = new Button { Content = text };
            button.Click += click;
            return button;
        }
    }
}
