/*
 * Toolbar, tray-menu and shutdown handlers for the main window, which open and reuse singleton
 * child windows (SMS, call and file history, settings, calls, Skype authorization). Each window is
 * kept in a field and built only on first use. On first use its events and storage delegates are
 * wired to the shared `_storage.HistoryMap` and `ContactResolver`, and its Closed or Closing
 * handler unhooks them and nulls the field so the next click builds a fresh window. History
 * windows send call, SMS and add-contact actions back through the `HistoryForm*` handlers into the
 * call command factories and contact forms. Settings and profile changes are saved through
 * `GwtalkProfile.Instance` and then applied with `ApplyProfile`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Timers;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;

using System.Windows.Media.Animation;

using CommunicationProviders;
using CommunicationProviders.Providers.Facebook;
using CommunicationProviders.Providers.LibPurple;
using CommunicationProviders.Providers.Skype;
using CommunicationProviders.Providers;
using CommunicationProviders.Rington;

using DataStore;
using DataStore.Operations;
using DataStore.HistoryProcessing;

using GUI.Accounts;
using GUI.Enums;
using GUI.Infrastructure;
using GUI.Properties;
using GUI.Synchronization;
using GUI.Synchronization.EventArgs;
using GUI.WPF.CallHistory.View;
using GUI.WPF.Calls;
using GUI.WPF.Calls.ViewModel;
using GUI.WPF.ContactDetails;
using GUI.WPF.Controls;
using GUI.WPF.FileHistory.View;
using GUI.WPF.SkypeAuth.View;
using GUI.WPF.SkypeAuth.ViewModel;
using GUI.WPF.Settings.Infrastructure;
using GUI.WPF.Settings.View;
using GUI.WPF.Settings.ViewModel;
using GUI.WPF.SmsHistory.View;
using GUI.WPF.ViewModel;

using NLog;

using SalesForceAPI;
using ElleLia;
using ElleLia.Enums;
using ElleLia.GUI;
using GarviDex.Common;
using GarviDex.Objects;
using GarviDex.UI;
using GUI.WPF.Chat;
using GUI.Calls;
using GUI.WPF.SmsHistory.ViewModel;
using GUI.WPF.CallHistory.ViewModel;
using GUI.WPF.FileHistory.ViewModel;


namespace GUI.WPF
{
    public partial class MainWindow
    {
        /// <summary>
        /// Stops the Facebook provider singleton and then detaches this window's status and history
        /// handlers from it; any exception is logged and swallowed so shutdown can continue.
        /// </summary>
        private void ShutDownFacebook()
        {
            try
            {
                var facebook = FacebookProvider.GetInstance;
                facebook.Shutdown();
                facebook.FbConnectionStatusChanged -= FacebookPyOnConnectionStatusChanged;
                facebook.OnHistory -= OnHistoryCallback;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }

        }

        private void SocialNetworksDown()
        {
            try
            {
                // Twitter is the only social network taken offline here, by running its status
                // factory's offline command.
                AccountStatusCommandFactory.Instance.TwitterStatusCommandFactory.OfflineCommand.Execute();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
           
        }

        /// <summary>
        /// Runs the shutdown steps in a fixed order inside one try block, so an exception at any
        /// step skips every later step (including `ShutDownGods`) and is only logged.
        /// </summary>
        private void ShutingDownCommunicationObjects()
        {
            try
            {
                // The flag is set first, so it is already true when `Close` runs on the timeline
                // window.
                _timeLine.NeedClose = true;
                _timeLine.Close();

                SocialNetworksDown();

                // Form settings are saved before the windows are hidden.
                SaveFormSettings();
                HideAllWPFWindows();

                // SIP provider events are detached before `ShutDownGods` so no callbacks reach
                // this window while providers shut down.
                CallsCommandFactory.Instance.SipCallCommadFactory.Provider.Message -= CallCommad_Message;
                CallsCommandFactory.Instance.SipCallCommadFactory.Provider.SelectionSipAccount -= SipCallCommad_SelectionSipAccount;
                CallsCommandFactory.Instance.SipCallCommadFactory.Provider.CallTransfering -= CallCommad_CallTransfering;
                ShutDownGods();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        private void HideAllWPFWindows()
        {
            try
            {
                // Copies `Application.Current.Windows` into an array so the loop walks a fixed
                // snapshot rather than the live `WindowCollection`; this window itself is in the
                // snapshot and gets hidden too.
                var windows = new Window[Application.Current.Windows.Count];
                Application.Current.Windows.CopyTo(windows, 0);
                foreach (var window in windows)
                {
                    window.Hide();
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Handles a profile pushed from elsewhere: backs up the current profile, overwrites the
        /// listed fields from the incoming one, saves, reapplies the settings and shows an info
        /// balloon. Fields not listed here keep their current values.
        /// </summary>
        private void Profile_Changed(object sender, ProfileArgs e)
        {
            var profile = e.Profile;

            // The backup is taken before any field is overwritten, so it holds the profile as it
            // was before this change.
            GwtalkProfile.Instance.SaveBackup();

            GwtalkProfile.Instance.Profile.AIMAccounts = profile.AIMAccounts;
            GwtalkProfile.Instance.Profile.App = profile.App;
            GwtalkProfile.Instance.Profile.Company = profile.Company;
            GwtalkProfile.Instance.Profile.Country = profile.Country;
            GwtalkProfile.Instance.Profile.DialLogic = profile.DialLogic;
            GwtalkProfile.Instance.Profile.Email = profile.Email;
            GwtalkProfile.Instance.Profile.FullName = profile.FullName;
            GwtalkProfile.Instance.Profile.GWAdditional = profile.GWAdditional;
            GwtalkProfile.Instance.Profile.IM = profile.IM;
            GwtalkProfile.Instance.Profile.ImList = profile.ImList;
            GwtalkProfile.Instance.Profile.Language = profile.Language;
            GwtalkProfile.Instance.Profile.LinkedInTokens = profile.LinkedInTokens;
            GwtalkProfile.Instance.Profile.MessagingWindow = profile.MessagingWindow;
            GwtalkProfile.Instance.Profile.NovellAccounts = profile.NovellAccounts;
            GwtalkProfile.Instance.Profile.OnlineAddressBook = profile.OnlineAddressBook;
            GwtalkProfile.Instance.Profile.PasswordHash = profile.PasswordHash;
            GwtalkProfile.Instance.Profile.Profiles = profile.Profiles;
            GwtalkProfile.Instance.Profile.SalesForceList = profile.SalesForceList;
            // The SIP list is cleared and refilled instead of reassigned, so the existing list
            // object keeps its identity and only its contents change.
            GwtalkProfile.Instance.Profile.Sip.Clear();
#pragma warning disable 612
            GwtalkProfile.Instance.Profile.Sip.AddRange(profile.Sip);
#pragma warning restore 612
            GwtalkProfile.Instance.Profile.SkypeAccounts = profile.SkypeAccounts;
            GwtalkProfile.Instance.Profile.TwitterTokens = profile.TwitterTokens;
            GwtalkProfile.Instance.Profile.UnlockKey = profile.UnlockKey;
            GwtalkProfile.Instance.Profile.USN = profile.USN;

            GwtalkProfile.Instance.Save();

            // `ApplyProfile` gets a new `SettingData` here, unlike `SettingClosed`, which passes
            // the settings view model's data.
            var settigs = new SettingData();

            ApplyProfile(settigs);

            ShowErrorInTrayBalloonMessage(Locale.Localization.GetString("LocalizedString_ProfileChanged"), Locale.Localization.GetString("LocalizedString_CorrectProfileChanged"), Hardcodet.Wpf.TaskbarNotification.BalloonIcon.Info);
        }

        private void ChatIconClicked(object sender, RoutedEventArgs e)
        {
            ChatController.Instance.ShowChat();
        }

        /// <summary>
        /// Opens the Skype authorization window on the UI thread, using `WindowsInvoker` when
        /// called from another thread.
        /// </summary>
        private void AuthSkypeBuddyIcon(object sender, RoutedEventArgs e)
        {
            Action с = () =>
            {
                // With no model or an empty one there is nothing to authorize, so no window is
                // created or shown.
                if ((_modelView == null) || (_modelView.Count < 1)) return;

                if (_authCollection == null)
                {
                    _authCollection = new SkypeAuthCollection();
                    _authCollection.Closed += SkypeCollectionClosed;
                    _authCollection.DataContext = _modelView;

                    // When the window is taller than `MaxAuthSkypeWindowHeight`, its height is
                    // capped at that value.
                    if (_authCollection.HasContent)
                    {
                        if (_authCollection.DesiredSize.Height > MaxAuthSkypeWindowHeight)
                        {
                            _authCollection.Height = MaxAuthSkypeWindowHeight;
                        }
                    }
                    _authCollection.Show();
                }
                else
                {
                    // An existing window is shown and activated again instead of a second one
                    // being created.
                    _authCollection.Show();
                    _authCollection.Activate();
                }
            };

            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(с);
            }
            else
            {
                с();
            }
        }
        /// <summary>
        /// Detaches and drops the window so the next icon click builds a new one with the current
        /// model.
        /// </summary>
        private void SkypeCollectionClosed(object sender, EventArgs e)
        {
            _authCollection.Closed -= SkypeCollectionClosed;
            _authCollection = null;
        }


        private void SMSHistoryIcon_Click(object sender, RoutedEventArgs e)
        {
            ShowSmsHistory();
        }


        /// <summary>
        /// Builds the SMS history window once and wires its call, SMS and add-contact events to
        /// this window's handlers. Its history getter, deleter, name resolver and clear handler are
        /// bound to storage, and it is subscribed to storage removal events; a later call only
        /// refreshes and restores the existing window.
        /// </summary>
        private void ShowSmsHistory()
        {
            if (_smsHistoryWindow == null)
            {
                _smsHistoryWindow = new SmsHistoryWindow();
               
                _smsHistoryWindow.MakeSipCallClicked += HistoryFormMakeSipCallClicked;
                _smsHistoryWindow.MakeSkypeCallClicked += HistoryFormMakeSkypeCallClicked;
                _smsHistoryWindow.SendSMSClicked += HistoryFormSendSMSClicked;
                _smsHistoryWindow.AddContactClicked += HistoryFormAddContactClicked;
                _smsHistoryWindow.GetHistory = _storage.HistoryMap.GetHistory;
                _smsHistoryWindow.RemoveHistoryItems = _storage.HistoryMap.DeleteItems;
                _smsHistoryWindow.ResolvContactNameByPhoneNumber = _storage.ContactResolver.ResolveNameByPhoneNumber;
                _smsHistoryWindow.ClearHistory += _storage.HistoryMap.ClearHistory;
                _smsHistoryWindow.Closed += SmsHistoryWindowClosed;
                _storage.HistoryMap.OnRemoveHistoryEvent += _smsHistoryWindow.RemoveHistory;
                // The filter is updated before the history is loaded, and both happen before the
                // window is shown.
                _smsHistoryWindow.UpdateHistoryFilter();
                _smsHistoryWindow.UpdateHistory();
                _smsHistoryWindow.DataContext = new SmsHistoryViewModel();
                _smsHistoryWindow.Show();
            }
            else
            {
                _smsHistoryWindow.UpdateHistory();
                _smsHistoryWindow.Show();
                _smsHistoryWindow.Activate();
                // Resets a minimized window to normal so activating it brings it into view.
                _smsHistoryWindow.WindowState = WindowState.Normal;
            }
        }
        /// <summary>
        /// Same construction as `ShowSmsHistory`, plus `LoadSettings` before filtering. When
        /// `hasMissedCalls` is true, the missed-calls tab is selected, on a new window before it is
        /// shown and on a reused one before it is refreshed.
        /// </summary>
        private void ShowCallHistory(bool hasMissedCalls = false)
        {
            if (_callHistoryWindow == null)
            {
                _callHistoryWindow = new CallHistoryWindow();

                _callHistoryWindow.MakeSipCallClicked += HistoryFormMakeSipCallClicked;
                _callHistoryWindow.MakeSkypeCallClicked += HistoryFormMakeSkypeCallClicked;
                _callHistoryWindow.SendSMSClicked += HistoryFormSendSMSClicked;
                _callHistoryWindow.AddContactClicked += HistoryFormAddContactClicked;
                _callHistoryWindow.GetHistory = _storage.HistoryMap.GetHistory;
                _callHistoryWindow.RemoveHistoryItems = _storage.HistoryMap.DeleteItems;
                _callHistoryWindow.ResolvContactNameByPhoneNumber = _storage.ContactResolver.ResolveNameByPhoneNumber;
                _callHistoryWindow.ClearHistory += _storage.HistoryMap.ClearHistory;
                _callHistoryWindow.Closed += CallHistoryWindowClosed;
                _storage.HistoryMap.OnRemoveHistoryEvent += _callHistoryWindow.RemoveHistory;
                _callHistoryWindow.LoadSettings();
                _callHistoryWindow.UpdateHistoryFilter();
                _callHistoryWindow.UpdateHistory();
                _callHistoryWindow.DataContext = new CallHistoryViewModel();

                if (hasMissedCalls)
                {
                    _callHistoryWindow.SetMissedCallsTabActive();
                }

                _callHistoryWindow.Show();
            }
            else
            {
                if (hasMissedCalls)
                {
                    _callHistoryWindow.SetMissedCallsTabActive();
                }

                _callHistoryWindow.UpdateHistory();
                _callHistoryWindow.Show();
                _callHistoryWindow.Activate();
                _callHistoryWindow.WindowState = WindowState.Normal;
            }
        }
        /// <summary>
        /// The null guard makes a repeated Closed notification harmless. The handler then removes
        /// every subscription in both directions and clears the field so `ShowCallHistory` builds a
        /// new window next time.
        /// </summary>
        private void CallHistoryWindowClosed(object sender, EventArgs e)
        {
            if (_callHistoryWindow == null) return;

            _callHistoryWindow.Closed -= CallHistoryWindowClosed;
            _callHistoryWindow.ClearHistory -= _storage.HistoryMap.ClearHistory;
            _callHistoryWindow.MakeSipCallClicked -= HistoryFormMakeSipCallClicked;
            _callHistoryWindow.MakeSkypeCallClicked -= HistoryFormMakeSkypeCallClicked;
            _callHistoryWindow.SendSMSClicked -= HistoryFormSendSMSClicked;
            _callHistoryWindow.AddContactClicked -= HistoryFormAddContactClicked;
            _storage.HistoryMap.OnUpdateHistoryEvent -= _callHistoryWindow.UpdateHistory;
            _storage.HistoryMap.OnAddHistoryEvent -= _callHistoryWindow.AddHistory;
            _storage.HistoryMap.OnRemoveHistoryEvent -= _callHistoryWindow.RemoveHistory;
            _callHistoryWindow = null;
        }
        /// <summary>
        /// Mirror of `CallHistoryWindowClosed` for the SMS history window.
        /// </summary>
        private void SmsHistoryWindowClosed(object sender, EventArgs e)
        {
            if (_smsHistoryWindow == null) return;

            _smsHistoryWindow.Closed -= SmsHistoryWindowClosed;
            _smsHistoryWindow.ClearHistory -= _storage.HistoryMap.ClearHistory;
            _smsHistoryWindow.MakeSipCallClicked -= HistoryFormMakeSipCallClicked;
            _smsHistoryWindow.MakeSkypeCallClicked -= HistoryFormMakeSkypeCallClicked;
            _smsHistoryWindow.SendSMSClicked -= HistoryFormSendSMSClicked;
            _smsHistoryWindow.AddContactClicked -= HistoryFormAddContactClicked;
            _storage.HistoryMap.OnUpdateHistoryEvent -= _smsHistoryWindow.UpdateHistory;
            _storage.HistoryMap.OnAddHistoryEvent -= _smsHistoryWindow.AddHistory;
            _storage.HistoryMap.OnRemoveHistoryEvent -= _smsHistoryWindow.RemoveHistory;
            _smsHistoryWindow = null;
        }
        /// <summary>
        /// Places a SIP call through the SIP command factory using the name, number and contact id
        /// carried by the history row.
        /// </summary>
        private void HistoryFormMakeSipCallClicked(object sender, CallEventArgs e)
        {
            CallsCommandFactory.Instance.SipCallCommadFactory.Call.Execute(e.DisplayName, e.PhoneNumber, e.ContactId, VoIPType.Sip);
        }

        /// <summary>
        /// Same as the SIP handler but routed through the Skype command factory with
        /// `VoIPType.Skype`.
        /// </summary>
        private void HistoryFormMakeSkypeCallClicked(object sender, CallEventArgs e)
        {
            CallsCommandFactory.Instance.SkypeCallCommandFactory.Call.Execute(e.DisplayName, e.PhoneNumber, e.ContactId, VoIPType.Skype);
        }
        /// <summary>
        /// Copies the number, name and ID into a new `SendSmsEventArgs` and forwards it to the
        /// contact-list SMS path.
        /// </summary>
        private void HistoryFormSendSMSClicked(object sender, SendSmsEventArgs e)
        {
            var ae = new SendSmsEventArgs(e.PhoneNumber, e.ContactName, e.ID);
            ContactListOnSendSmsFromContactList(sender, ae);
        }
        /// <summary>
        /// Empty or null numbers are ignored; otherwise the SMS form is opened with no contact name
        /// and contact id -1.
        /// </summary>
        private void AddSmsToNumber(string phoneNumber)
        {
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                AddSmsToForm(string.Empty, phoneNumber, -1);
            }
        }

        private void ContactListOnSendSmsFromContactList(object sender, SendSmsEventArgs e)
        {
            AddSmsToForm(e.ContactName, e.PhoneNumber, e.ID);
        }

        private void AddSmsToForm(string contactName, string phoneNumber, long contactId)
        {
            Action d = () =>
            {
            };
            Dispatcher.Invoke(d);
        }

        /// <summary>
        /// Opens the new-contact form with the history row's number, typed by converting the row's
        /// type name, and files it in the group currently selected in the contact list.
        /// </summary>
        void HistoryFormAddContactClicked(object sender, AddContactEventArgs e)
        {
            BuddyType buddyType = ConvertNameToBuddyType(e.PhoneNumberType);
            long id = GetIDSelectedGroup();

            ContactDetailsForm.AddNewContactWithBuddy(e.PhoneNumber, buddyType, id);
        }

        /// <summary>
        /// Removes every "BuddyType" substring and parses the rest as a `BuddyType` member name.
        /// `Enum.Parse` throws `ArgumentException` when the remainder names no member, and a null
        /// argument fails at `Replace`.
        /// </summary>
        private static BuddyType ConvertNameToBuddyType(string buddy)
        {
            buddy = buddy.Replace("BuddyType", string.Empty);
            return (BuddyType)Enum.Parse(typeof(BuddyType), buddy);
        }

        /// <summary>
        /// Computes a screen rectangle for a history form from the saved location and size, falling
        /// back to a strip under the main window when the saved values are unusable.
        /// </summary>
        private System.Drawing.Rectangle GetHistoryFormBounds()
        {
            var result = new System.Drawing.Rectangle();

            var location = GuiPositionCalculator.GetVisibleLocation(Properties.Settings.Default.HistoryFofmLocation);
            var size = Properties.Settings.Default.HistoryFormSize;

            // The saved bounds are kept only if the size is non-empty, the location is not left of
            // or above the working area, and location plus size stays within the working area's
            // Width and Height.
            if ((!size.IsEmpty) && (location.X >= System.Windows.Forms.SystemInformation.WorkingArea.Left) && (location.Y >= System.Windows.Forms.SystemInformation.WorkingArea.Top) && (location.X + size.Width <= System.Windows.Forms.SystemInformation.WorkingArea.Width) && (location.Y + size.Height <= System.Windows.Forms.SystemInformation.WorkingArea.Height))
            {
                result.Size = size;
                result.Location = location;
            }
            else
            {
                // Fallback: the strip sits directly below the main window with the same width and
                // a height of 300. For example, a main window at Left 100, Top 50, Height 600,
                // Width 320 gives X 100, Y 650, width 320, height 300.
                result.Location = new System.Drawing.Point((int)Left, (int)(Top + Height));
                result.Width = (int)Width;
                result.Height = 300;
            }
            // The location goes through `GetVisibleLocation` again in both branches, so the
            // fallback point below the main window is also checked.
            result.Location = GuiPositionCalculator.GetVisibleLocation(result.Location);

            return result;
        }

        private void CallHistoryIcon_Click(object sender, RoutedEventArgs e)
        {
            // The toolbar icon always opens the history without forcing the missed-calls tab.
            bool hasMissedCalls = false;
            ShowCallHistory(hasMissedCalls);
        }

        private void SendSMSIcon_Click(object sender, RoutedEventArgs e)
        {
            SendSMS();
        }

        private void AddGroup_Click(object sender, RoutedEventArgs e)
        {
            // Group creation is modal and owned by the main window, so this handler blocks until
            // the dialog closes.
            var newGroupVM = new CreateGroupViewModel();
            var newGroup = new CreateGroupWindow
            {
                Owner = this,
                DataContext = newGroupVM
            };
            newGroup.ShowDialog();
        }

        private void AddContact_Click(object sender, RoutedEventArgs e)
        {
            long groupID = GetIDSelectedGroup();
            ContactDetailsForm.AddNewContactToCategory(groupID);
        }

        /// <summary>
        /// Delegates to the contact list; both add-contact paths use it to choose the target group.
        /// </summary>
        private long GetIDSelectedGroup()
        {
            return UIContactList.GetIDSelectedGroup();
        }

        private void SearchingContacts(object sender, SearchTextArgs  e)
        {
            UIContactList.Search(e.Text);
        }
        private void SettingsIcon_Click(object sender, RoutedEventArgs e)
        {
            ShowSettings();
        }

        /// <summary>
        /// Creates the settings window and view model once; while the window is open,
        /// `_audioDeviceChange` points at the view model's `UpdateAudioDevice`. A later call just
        /// restores and activates the existing window.
        /// </summary>
        private void ShowSettings()
        {
            if (_settingsWindow == null)
            {
                var vm = new SettingsViewModel();
                _settingsWindow = new SettingsWindow(vm);
                _audioDeviceChange = vm.UpdateAudioDevice;
                _settingsWindow.DataContext = vm;
                _settingsWindow.Closed += SettingClosed;
                _settingsWindow.Show();
            }
            else
            {
                _settingsWindow.Show();
                _settingsWindow.Activate();
                _settingsWindow.WindowState = WindowState.Normal;
            }
        }
        /// <summary>
        /// Runs on every close of the settings window. The test ringtone is stopped and the view
        /// model disposed whether or not OK was pressed, but settings are applied only when
        /// `Result` is true and the data context is a `SettingsViewModel`.
        /// </summary>
        private void SettingClosed(object sender, EventArgs e)
        {
            var viewModel = _settingsWindow.DataContext as SettingsViewModel;
            RingtonManager.StopTestTune();
            if (_settingsWindow.Result && viewModel != null) //if Ok in settings was pressed
            {
                _audioDeviceChange = null;
                GwtalkProfile.Instance.LastChangedSipAccounts = viewModel.ChangedSipAccounts;
                GwtalkProfile.Instance.Profile.Language = Locale.Localization.CurrentCulturalInfo;
                // Marking the profile unsynchronized before saving tells the synchronizer that
                // local changes are pending.
                GwtalkProfile.Instance.Profile.IsSynchronized = false;
                GwtalkProfile.Instance.Save();

                // When profile sync is enabled, the synchronizer is started if it is idle or asked
                // to save if it is already running; when sync is disabled, it is stopped.
                if (GwtalkProfile.Instance.Profile.Synchronization.SynchronizationProfile)
                {
                    if (!ProfileSynchronizer.Instance.IsStarted)
                    {
                        ProfileSynchronizer.Instance.Start(true);
                    }
                    else
                    {
                        ProfileSynchronizer.Instance.Save();
                    }
                }
                else
                {
                    ProfileSynchronizer.Instance.Stop();
                }
                Properties.Settings.Default.ShowCloseMessage = GwtalkProfile.Instance.Profile.App.ShowCloseForm;

                // The Skype handler is refreshed only if it exists, so its proxy follows the new
                // settings.
                if (_skypeGod != null)
                {
                    _skypeGod.UpdateProxy();
                }

                ApplyProfile(viewModel.SettingData);

                // The process-wide default proxy for `System.Net.WebRequest` is replaced with one
                // built from the saved profile proxy.
                System.Net.WebRequest.DefaultWebProxy = CreateProxy();

                UpdateSecurityChatSettings();
            }

            viewModel?.Dispose();
            // Clearing the field makes the next `ShowSettings` build a fresh window and view
            // model.
            _settingsWindow = null;
        }
        
        /// <summary>
        /// The stored integer is cast to `SecureChatSaveType`; secure chat history is flagged for
        /// sync only for `LocallyPlusCloud`, and every other value turns it off.
        /// </summary>
        private void UpdateSecurityChatSettings()
        {
            SecureChatSaveType saveType =(SecureChatSaveType) GwtalkProfile.Instance.Profile.App.SecureChatSaveType;
            bool needSync = (saveType == SecureChatSaveType.LocallyPlusCloud);

            _storage.HistoryMap.SecureChatItemsNeedSync = needSync;
        }

        private System.Net.WebProxy CreateProxy()
        {
            return ApplicationProxy.CreateProxy(GwtalkProfile.Instance.Proxy);     
        }

        /// <summary>
        /// If the removed account is still known to the LibPurple handler, an offline presence is
        /// sent for its buddies; the domain ignore check runs for the host either way.
        /// </summary>
        private void ProfileAccountRemoved(string login, string host, int port, AccountType type)
        {
            var acc = _libPurpleGod.GetAccount(login, host);
            if (acc != null)
            {
                _libPurpleGod.SendOfflinePresence(acc.BuddyManager, _libPurpleGod.GetBuddyType(acc), acc);
            }
            _libPurpleGod.CheckAccountIgnoreDomain(host);
        }
        
        /// <summary>
        /// Reuses the call view model kept on `MainViewModel.Instance`, creating it only when
        /// absent, so reopening the calls window shows the same call state.
        /// </summary>
        private void CallIconClicked(object sender, RoutedEventArgs e)
        {
            if (_callWindow == null)
            {
                _callWindow = new CallsWindow();
                _callWindow.Closing += CallWindow_Closing;

                if (MainViewModel.Instance.CallViewModel == null)
                {
                    MainViewModel.Instance.CallViewModel = new CallsViewModel();
                }

                _callWindow.DataContext = MainViewModel.Instance.CallViewModel;

                _callWindow.Show();
            }
            else
            {
                _callWindow.Show();
                _callWindow.Activate();
                _callWindow.WindowState = WindowState.Normal;
            }
        }

        /// <summary>
        /// Unhooks and clears the field as the window starts closing, so the next icon click
        /// creates a new window.
        /// </summary>
        void CallWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _callWindow.Closing -= CallWindow_Closing;
            _callWindow = null;
        }
        
        /// <summary>
        /// While the left button is held, the call list popup follows the pointer position taken
        /// relative to the root element; any move without the button pressed resets the drag state.
        /// </summary>
        private void UICallListPopup_MouseMove_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                MainViewModel.Instance.CallListContent.MovePopup((int)e.GetPosition(null).X, (int)e.GetPosition(null).Y);
            }
            else
            {
                MainViewModel.Instance.CallListContent.ResetPopupMovement();
            }
        }

        /// <summary>
        /// Each tray menu item sets all accounts to one status; the DND item maps to `BUSY`.
        /// </summary>
        private void TrayIconOnline(object sender, RoutedEventArgs e)
        {
            ChangeAllStatus(EnuBuddyStatus.ONLINE);
        }
        private void TrayIconAway(object sender, RoutedEventArgs e)
        {
            ChangeAllStatus(EnuBuddyStatus.AWAY);
        }
        private void TrayIConDND(object sender, RoutedEventArgs e)
        {
            ChangeAllStatus(EnuBuddyStatus.BUSY);
        }
        private void TrayIconInvisible(object sender, RoutedEventArgs e)
        {
            ChangeAllStatus(EnuBuddyStatus.INVISIBLE);
        }
        private void TrayIconOffline(object sender, RoutedEventArgs e)
        {
            ChangeAllStatus(EnuBuddyStatus.OFFLINE);
        }
        private void LogIconClicked(object sender, RoutedEventArgs e)
        {
            MainViewModel.Instance.ShowVisualLogger.Execute(null);
        }

        private void ClickToClose(object sender, RoutedEventArgs e)
        {
            PermanentExit();
        }

        private void FileHistoryIcon_Click(object sender, RoutedEventArgs e)
        {
            ShowFileHistory();
        }

        /// <summary>
        /// Like the other history windows, but only the add-contact event is wired, since this
        /// window raises no call or SMS actions.
        /// </summary>
        private void ShowFileHistory() {
            if (_fileHistoryWindow == null)
            {
                _fileHistoryWindow = new FileHistoryWindow();
                _fileHistoryWindow.AddContactClicked += HistoryFormAddContactClicked;
                _fileHistoryWindow.GetHistory = _storage.HistoryMap.GetHistory;
                _fileHistoryWindow.RemoveHistoryItems = _storage.HistoryMap.DeleteItems;
                _fileHistoryWindow.ResolvContactNameByPhoneNumber = _storage.ContactResolver.ResolveNameByPhoneNumber;
                _fileHistoryWindow.ClearHistory += _storage.HistoryMap.ClearHistory;
                _fileHistoryWindow.Closed += FileHistoryWindowClosed;
                _storage.HistoryMap.OnRemoveHistoryEvent += _fileHistoryWindow.RemoveHistory;
                _fileHistoryWindow.LoadSettings();
                _fileHistoryWindow.UpdateHistoryFilter();
                _fileHistoryWindow.UpdateHistory();
                _fileHistoryWindow.DataContext = new FileHistoryViewModel();
                _fileHistoryWindow.Show();
            }
            else
            {
                _fileHistoryWindow.UpdateHistory();
                _fileHistoryWindow.Show();
                _fileHistoryWindow.WindowState = WindowState.Normal;
                _fileHistoryWindow.Activate();
            }
        }
        /// <summary>
        /// Removes the storage subscriptions and the clear handler, then nulls the field so
        /// `ShowFileHistory` rebuilds the window next time.
        /// </summary>
        private void FileHistoryWindowClosed(object sender, EventArgs e)
        {
            if (_fileHistoryWindow == null) return;

            _fileHistoryWindow.Closed -= FileHistoryWindowClosed;
            _fileHistoryWindow.ClearHistory -= _storage.HistoryMap.ClearHistory;
            _storage.HistoryMap.OnUpdateHistoryEvent -= _fileHistoryWindow.UpdateHistory;
            _storage.HistoryMap.OnAddHistoryEvent -= _fileHistoryWindow.AddHistory;
            _storage.HistoryMap.OnRemoveHistoryEvent -= _fileHistoryWindow.RemoveHistory;
            _fileHistoryWindow = null;
        }

    }
}
