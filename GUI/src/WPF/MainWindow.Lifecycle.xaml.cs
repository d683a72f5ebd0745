/*
 * Runs the main window's startup, tray, command, settings and shutdown paths. Startup is chained
 * through events: InitProfiler waits for ProfileInited, whose handler starts the account check and
 * cloud license check, and the account-check result then initializes chat commands and providers.
 * Window_Loaded adds the window-message handler, taskbar, license dialog, proxy and SMS setup.
 * ApplyProfile pushes a changed profile into devices, ringtones and synchronizers and reconnects
 * only the flagged accounts. Window_Closing either hides to the tray or confirms the exit and
 * shuts the communication objects down; _userClose, _storage and the provider fields are shared
 * across these paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AxVellaNix;
using CommunicationProviders;
using CommunicationProviders.MultiGroupChat;
using DataStore;
using DataStore.Operations;
using GUI.Accounts;
using GUI.Calls;
using GUI.Controls;
using GUI.DeviceController;
using GUI.Enums;
using GUI.Infrastructure;
using GUI.Infrastructure.Args;
using GUI.Infrastructure.SystemStatistic;
using GUI.OnlineBookUpdater;
using GUI.Synchronization;
using GUI.WPF.Chat;
using GUI.WPF.CommunicationCheck.ViewModel;
using GUI.WPF.FileTransfer;
using GUI.WPF.SocialMedia;
using GUI.WPF.ViewModel;
using GWConnect2;
using LibPurpleObject;
using Locale;
using Localization = Locale.Localization;
using NLog;
using ElleLia;
using ElleLia.Enums;
using SkyLock;
using GUI.Infrastructure.SystemStatistic;
using MessageBox = System.Windows.MessageBox;
using GUI.WPF.License.View;
using GUI.WPF.ViewModel;
using System.Diagnostics;
using QualeZa.Concrete;

using GUI.WPF.Settings.Infrastructure;
using ElleLia.Common;
using ElleLia.EventBroker;
using ElleLia.EventBroker.Arguments;
using QualeZa.Abstract;
using QualeZa.Args;
using TaskBar;

namespace GUI.WPF {
	public partial class MainWindow : Window {

		/// <summary>
		/// Runs on whatever thread raises the event, so the presence update is marshalled to the UI
		/// thread with a blocking Dispatcher.Invoke. The event's string payload is not used; the
		/// status comes only from MsExchangeGod.IsConnected.
		/// </summary>
		void OnMsExchangeStatusChanged (object sender, ElleLia.Common.EventArgs<string> e)
		{
			Action action = () => {
				MainViewModel.Instance.MsExchangePresence.SetStatus (MainViewModel.Instance.MsExchangeGod.IsConnected ? EnuBuddyStatus.ONLINE : EnuBuddyStatus.OFFLINE);
			};
			this.Dispatcher.Invoke (action);
		}

		/// <summary>
		/// The arguments may be null, in which case only the GroupWise presence is refreshed.
		/// Otherwise the contact list entry for that address book is updated first, then presence
		/// is set ONLINE or OFFLINE from IsConnected, all on the UI thread.
		/// </summary>
		void OnGroupWiseOnlineBookStatusChanged (object sender, GUI.Accounts.MailStatusEventArgs e)
		{
			Action action = () => {
				if (e != null) {
					LoadOnlineBookToContactList (e.AddressBookId, e.AddressBookStatus);
				}
				MainViewModel.Instance.GroupWiseGod.SetStatus (MainViewModel.Instance.GroupWiseGod.IsConnected ? EnuBuddyStatus.ONLINE : EnuBuddyStatus.OFFLINE);
			};
			this.Dispatcher.Invoke (action);
		}

		private void LoadOnlineBookToContactList (string onlineAddressBookId, OnlineBookStatus status)
		{
			UIContactList.UpdateOnlineBookStatus (onlineAddressBookId, status);
		}

		/// <summary>
		/// The database conversion must finish before _storage takes ContactListMethods.Instance,
		/// so the store is only used after it has been converted. Converted GroupWise book ids are
		/// handed over only when non-empty; an empty result leaves OnlineBooksConverted untouched.
		/// </summary>
		private void InitDataStorage ()
		{
			ConverterToNewDatabase converterToNewDatabase = new ConverterToNewDatabase ();
			converterToNewDatabase.ConvertDB ();
			_storage = ContactListMethods.Instance;

			if (!String.IsNullOrEmpty (converterToNewDatabase.OnlineCategoryBooksIds)) {
				MainViewModel.Instance.GroupWiseGod.OnlineBooksConverted = converterToNewDatabase.OnlineCategoryBooksIds;
			}
		}

		private void InitProfiler ()
		{
			try {
				// Subscribed before InitProfiler runs, so the event is not missed if the profile
				// is ready during that call.
				GwtalkProfile.ProfileInited += new EventHandler (GwtalkProfile_ProfileInited);
				GwtalkProfile.InitProfiler ();
			} catch (Exception ex) {
				// On any failure the message is shown to the user and the application shuts down,
				// since nothing later can run without a profile.
				MessageBox.Show (ex.Message);
				ShowMessageInGuiContext (ex.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
				System.Windows.Application.Current.Shutdown ();
			}
		}

		void GwtalkProfile_ProfileInited (object sender, System.EventArgs e)
		{
			// Removing a freshly created delegate for the same method works because delegates
			// compare by target and method, so this handler runs once.
			GwtalkProfile.ProfileInited -= new EventHandler (GwtalkProfile_ProfileInited);
			// The handler is attached before CheckValidKomnicatorAccount so its result reaches
			// KomnicatorAccountChecked, which starts the providers.
			GwtalkProfile.Instance.KomnicatorAccountChecked += new EventHandler<KomnicatorCheckerArgs> (KomnicatorAccountChecked);
			GwtalkProfile.Instance.CheckValidKomnicatorAccount ();
			var licence = new CloudLicense ();
			licence.CheckLicenseAsync (GwtalkProfile.Instance.KomnicatorAccount.UserID, GwtalkProfile.Instance.KomnicatorAccount.Password);
			licence.LicenseRespounce += LicenseOnLicenseRespounce;
		}

		void NotifyIconOnClick ()
		{
			_trayNotificator.ProcessMissedEvent ();
			RestoreAll ();
		}

		void NotifyIconOnDoubleClick ()
		{
			_trayNotificator.ProcessMissedEvent ();
			RestoreWindow ();
		}

		/// <summary>
		/// Setup order on load: window-message hook first so tray and external requests are
		/// handled, then taskbar, start minimized, the license dialog (which can block), proxy and
		/// finally SMS handling.
		/// </summary>
		private void Window_Loaded (object sender, RoutedEventArgs e)
		{
			RLogger.Log (LogLevel.Debug, "%31100");
			InitProcHandler ();
			InitTaskBar ();
			MinimizeOnStart ();
			CheckLicense ();

			InitDefaultProxy ();
			SendSmsFromGw ();
		}
		
		void LicenseOnLicenseRespounce(object sender, LicenseCheckerArgs e)
		{
			// The response is ignored when it reports an error, carries no key, or names the
			// license id already active; only a different license id leads to deactivation.
			if (e.Error || e.Key == null || SkyLock.LicenseManager.LicenseStatus.Info.LicenseId == e.LicenseId)
				return;

			Action action = () => 		
			{
				ActivationManager.Instance.DeactivateLicenseCommand.Execute();
			};

			// The deactivate command is run on the UI thread, invoking across threads only when
			// the response arrives on another thread.
			if (WindowsInvoker.InvokeRequired())
				WindowsInvoker.Invoke(action);
			else
				action.Invoke();
		}

		private void KomnicatorAccountChecked (object sender, KomnicatorCheckerArgs e)
		{
			// Runs once per startup: after any error is shown, chat commands and providers are
			// initialized, then the handler removes itself so later account checks (for example
			// from ApplyProfile) do not repeat it.
			ShowKomnicatorAccountError (e.State);
			this.InitChatCommands ();
			this.InitProviders ();
			GwtalkProfile.Instance.KomnicatorAccountChecked -= new EventHandler<KomnicatorCheckerArgs> (KomnicatorAccountChecked);
		}

		static void ShowKomnicatorAccountError (GUI.Enums.EnuSignInResult state)
		{
			// Errors are shown only while accounts cannot be enabled; any state other than the two
			// tested shows nothing.
			if (!GwtalkProfile.Instance.CanEnableAccounts) {
				if (state == GUI.Enums.EnuSignInResult.Error)
					MessageBox.Show (String.Format (Localization.GetString ("%3162"), Environment.NewLine));
					
				if (state == GUI.Enums.EnuSignInResult.eMailOrPasswordIncorrect)
					MessageBox.Show (Localization.GetString ("%3228"));
			}
		}

		protected override void OnContentRendered (System.EventArgs e)
		{
			base.OnContentRendered (e);

			if (!_shown) {
				_shown = true;
			}
		}

		/// <summary>
		/// In free mode a modal license dialog with a fresh view model is shown, and the call
		/// blocks until it closes; it is marshalled to the UI thread when needed.
		/// </summary>
		private void CheckLicense ()
		{
			Action action = () => 		
			{
				if (SkyLock.LicenseManager.IsFreeMode)
				{
					var license = new GUI.WPF.License.View.License ();
					var model = new LicenseViewModel ();
					license.DataContext = model;
					license.ShowDialog ();
				}
			};
			
			if (WindowsInvoker.InvokeRequired())
				WindowsInvoker.Invoke(action);
			else
				action.Invoke();
		}

		private void InitProcHandler ()
		{			
			// The handler receives window messages for this window and raises these events;
			// restore, dialing and the five presence commands all start here.
			_winProcHandler = new WinProcHandlerImpl (this);
			_winProcHandler.OnActivateRequest += new EventHandler (OnRestoreFromTray);
			_winProcHandler.OnActivateWithNumber += new EventHandler<ElleLia.Common.EventArgs<string>> (OnActivatedFromGroupWise);

			_winProcHandler.OnShowSettings += new EventHandler (OnShowSettingsCommand);
			_winProcHandler.OnSetAway += new EventHandler (OnSetAwayCommand);
			_winProcHandler.OnSetDisturb += new EventHandler (OnSetDisturbCommand);
			_winProcHandler.OnSetInvisible += new EventHandler (OnSetInvisibleCommand);
			_winProcHandler.OnSetOffline += new EventHandler (OnSetOfflineCommand);
			_winProcHandler.OnSetOnline += new EventHandler (OnSetOnlineCommand);
			_winProcHandler.OnDeviceChanged += new EventHandler (OnDeviceChanged);
		}

		private void OnDeviceChanged (object sender, System.EventArgs e)
		{
			// The SIP device reconfiguration runs only when the SIP feature is licensed and the
			// SIP object exists; any failure is logged and does not stop the audio update below.
			if (SipAllowed () && _sipGod != null) {
				try {
					((AxPhone)_sipGod.ClientClass).DeviceConfiguration.AutoConfigDeviceChanged ();
				} catch (COMException ex) {
					RLogger.Log (LogLevel.Error, ex);
				} catch (Exception ex) {
					RLogger.Log (LogLevel.Error, ex);
				}
			}
			// The background worker is started only when idle, so device-change notices arriving
			// while it runs are dropped rather than queued.
			if (!_threadAudioDeviceChange.IsBusy)
				_threadAudioDeviceChange.RunWorkerAsync ();
		}

		[FeatureId ("SipObject")]
		bool SipAllowed ()
		{
			return SkyLock.LicenseManager.IsAllowed (AllowedFeature.RSipObject);
		}

		private void OnSetOnlineCommand (object sender, System.EventArgs e)
		{
			ChangeAllStatus (EnuBuddyStatus.ONLINE);
		}

		/// <summary>
		/// All five presence commands from the window-message handler route here and change every
		/// account at once.
		/// </summary>
		void ChangeAllStatus (EnuBuddyStatus imStatus)
		{
			AccountStatusCommandFactory.Instance.AccountsPresenceChanger.ChangeAllAccountsStatus (imStatus);
		}

		private void OnSetOfflineCommand (object sender, System.EventArgs e)
		{
			ChangeAllStatus (EnuBuddyStatus.OFFLINE);
		}

		private void OnSetInvisibleCommand (object sender, System.EventArgs e)
		{
			ChangeAllStatus (EnuBuddyStatus.INVISIBLE);
		}

		private void OnSetDisturbCommand (object sender, System.EventArgs e)
		{
			ChangeAllStatus (EnuBuddyStatus.DND);
		}

		private void OnSetAwayCommand (object sender, System.EventArgs e)
		{
			ChangeAllStatus (EnuBuddyStatus.AWAY);
		}

		private void OnShowSettingsCommand (object sender, System.EventArgs e)
		{
			ShowSettings ();
		}

		private void InitTaskBar ()
		{
			// Skipped on OS major version 5 or below; there and on any failure _userTask stays
			// null, which Window_Closing checks before clearing the taskbar.
			if (Environment.OSVersion.Version.Major <= 5) {
				return;
			}
			try {
				_userTask = new UserTaskBar ();
				_userTask.InitDefaultTaskBar ();
			} catch (Exception ex) {
				RLogger.Log (LogLevel.Error, ex);
			}
		}

		private void OnActivatedFromGroupWise (object sender, ElleLia.Common.EventArgs<string> e)
		{
			// The window is brought forward unless the calls setting suppresses pop-ups; the
			// requested action runs either way.
			if (!GwtalkProfile.Instance.Profile.App.CallsWindowNoPopUps) {
				RestoreWindow ();
			}
			MakeActionFromGW (e.Data);
		}

		/// <summary>
		/// Decodes the request string. An optional "**" splits off a contact id after the number:
		/// "5551234**42" gives number 5551234 and contactId 42; with no parsable id contactId stays
		/// -1. The number then picks the action: a "++" suffix places a Skype call ("5551234++**42"
		/// calls 5551234 for contact 42), a "+s" suffix starts an SMS, anything else places a SIP
		/// call.
		/// </summary>
		private void MakeActionFromGW (string phoneNumber)
		{	
			long contactId = (-1);
			if (phoneNumber.Contains ("**")) {
				KeyValuePair<string, string> phoneInfo = GetPhoneInfo (phoneNumber, "**");
				phoneNumber = phoneInfo.Value;
				if (!String.IsNullOrEmpty (phoneInfo.Key)) {
					try {
						// When the id part is missing, GetPhoneInfo returns the whole input as the
						// key, so this conversion fails, is logged, and contactId stays -1.
						contactId = Convert.ToInt64 (phoneInfo.Key);
					} catch (Exception ex) {
						RLogger.Error (ex);
					} 
				}
			}
			if (phoneNumber.EndsWith ("++")) {
				Contact contact = _storage.GetContactById (contactId, false);
				phoneNumber = phoneNumber.Remove (phoneNumber.Length - "++".Length);
				var name = contact != null ? contact.Display_Name : string.Empty;
				// The display name is empty when no contact matches, including contactId -1.
				CallsCommandFactory.Instance.SkypeCallCommandFactory.Call.Execute (
					name, phoneNumber, contactId, VoIPType.PhoneNumber);
			} else if (phoneNumber.EndsWith ("+s")) {
				phoneNumber = phoneNumber.Remove (phoneNumber.Length - "+s".Length);
				// After trimming "+s" the text is split on "++": "42++hello+s" gives buddyId 42
				// and "hello" as the text passed on. A contact found by that id gets the SMS form
				// filled for it, an unknown id sends through AddSmsToNumber, and a non-numeric id
				// does nothing.
				KeyValuePair <string, string> sendSmsInfo = GetPhoneInfo (phoneNumber, "++");
				long buddyId;
				string message = sendSmsInfo.Key;
				if (long.TryParse (sendSmsInfo.Value, out buddyId)) {
					Contact contact = _storage.GetContactById (buddyId, false);
					if (contact == null) {
						AddSmsToNumber (message);						
					} else {
						SendSmsByContact (contact, message);
					}
				}
			} else {
				Contact contact = _storage.GetContactById (contactId, false);
				var name = contact != null ? contact.Display_Name : string.Empty;
				CallsCommandFactory.Instance.SipCallCommadFactory.Call.Execute (name, phoneNumber, contactId, VoIPType.PhoneNumber);
			}
		}

		private void SendSmsByContact (Contact contact, string phoneNumber)
		{
			if (contact != null) {
				AddSmsToForm (contact.Display_Name, phoneNumber, contact.Id);
			}
		}

		/// <summary>
		/// Key holds the second segment, or the input unchanged when there is none; Value holds the
		/// first. For "5551234**42" with "**": Key "42", Value "5551234". Empty segments are
		/// dropped by the split.
		/// </summary>
		private KeyValuePair<string, string> GetPhoneInfo (string phoneNumber, string separatorValue)
		{
			string[] parsedValue = phoneNumber.Split (new[] { separatorValue }, StringSplitOptions.RemoveEmptyEntries);
			string contactId = string.Empty;
			if (!string.IsNullOrEmpty (parsedValue [0])) {
				contactId = parsedValue [0];
			}
			if ((parsedValue.Length > 1) && (!string.IsNullOrEmpty (parsedValue [1]))) {
				phoneNumber = parsedValue [1];
			}
			return new KeyValuePair<string, string> (phoneNumber, contactId);
		}

		private void OnRestoreFromTray (object sender, System.EventArgs e)
		{
			RestoreAll ();
		}

		/// <summary>
		/// Restore Komnicator and child windows
		/// </summary>
		private void RestoreAll ()
		{
			RestoreWindow ();
			RestoreWindows ();
		}

		/// <summary>
		/// Restore Komnicator
		/// </summary>
		private void RestoreWindow ()
		{
			// Setting Topmost on and straight off raises the window above others without leaving
			// it always on top.
			if (!this.IsVisible)
				this.Show ();
			this.WindowState = System.Windows.WindowState.Normal;
			this.Activate ();
			this.Topmost = true;
			this.Topmost = false;
			this.Focus ();
		}

		/// <summary>
		/// Restore child windows
		/// </summary>
		private void RestoreWindows ()
		{
			// Every application window is listed, including this one, and all but SocialTimeLine
			// windows are shown, activated and set to Normal.
			var windows = Application.Current.Windows.OfType<Window> ().ToList ();
			foreach (Window window in windows) {
				if (window is SocialTimeLine == false) {
					window.Show ();
					window.Activate ();
					window.WindowState = WindowState.Normal;
				}
			}
		}

		private void HideToTray ()
		{
			this.Hide ();
		}

		private void PermanentExit ()
		{
			// The flag makes Window_Closing skip the minimize-to-tray branch and really close.
			_userClose = true;
			this.Close ();
		}

		private void TrayIconExit_Click (object sender, System.Windows.RoutedEventArgs e)
		{
			PermanentExit ();
		}

		private void TrayIconShowKomnicator_Click (object sender, System.Windows.RoutedEventArgs e)
		{
			RestoreWindow ();
		}

		private void TempShowMissedMessage_Click (object sender, System.Windows.RoutedEventArgs e)
		{
			// An empty callback is passed, so only the tray indicator changes; the same holds for
			// the next two handlers.
			_trayNotificator.SetMissedMessage (() => {
			});
		}

		private void TempShowMissedCall_Click (object sender, System.Windows.RoutedEventArgs e)
		{
			_trayNotificator.SetMissedCall (() => {
			});
		}

		private void TempShowMissedCallAndMessage_Click (object sender, System.Windows.RoutedEventArgs e)
		{
			_trayNotificator.SetMissedCall (() => {
			});
			_trayNotificator.SetMissedMessage (() => {
			});
		}

		private void TempClearIcons_Click (object sender, System.Windows.RoutedEventArgs e)
		{
			// Clears the missed-event indicators the way a tray click does, without restoring any
			// window.
			_trayNotificator.ProcessMissedEvent ();
		}

		private void ApplyProfile (SettingData settingData)
		{
			// Devices, default SMS type and ringtones are refreshed from the profile before any
			// account is reconnected.
			ConnectionState.ConnectionStates.Profiler = GwtalkProfile.Instance.Profile;

			_devicesManagment.RefreshDevice (GwtalkProfile.Instance.Profile);

			SmsTypes defaultSmsType = GwtalkProfile.Instance.Profile.App.SendSMSWithSKySMSServer ? SmsTypes.SkySms : SmsTypes.KomnicatorSMS;

			ElleLia.EventBroker.EventBroker<SMSAchangedArgs>.DoEvent (this, new SMSAchangedArgs (defaultSmsType));

			this.InitRingtonManager ();
			// Delete old address Books
			if (settingData.IsNeedDeleteAddressBooks) {
				DeleteOnlineBooks (CategoryType.gwonlineab);
			}
			if (settingData.IsNeedDeleteAddressBooksExchange) {
				DeleteOnlineBooks (CategoryType.exchangeonlineab);
			}
			if (_synchronizationFactory != null) {
				_synchronizationFactory.UpdateSynchronizer (_synchronizationFactory.SynchManager, GWManager.Instance, _cloudWebConnector, MainViewModel.Instance.SalesForceGod.CurrentController, MsExchangeDriver.ExchangeManager.Instance, GwtalkProfile.Instance.Profile);
			}
			//check komnicator credentials and try reconnect it
			if (settingData.IsNeedReconnectKomnicator && !SkyLock.LicenseManager.IsValidLicense) {
				MainViewModel.Instance.KomnicatorPresence.ReconnectCommand.Execute (new object ());
			    GwtalkProfile.Instance.KomnicatorAccountChecked += Instance_KomnicatorAccountChecked;
				GwtalkProfile.Instance.CheckValidKomnicatorAccount ();
			} else {
				if (settingData.IsNeedReconnectKomnicator) {
					MainViewModel.Instance.KomnicatorPresence.ReconnectCommand.Execute (new object ());
				}
				if (settingData.IsNeedReconnectGw) {
					// GroupWise and Exchange are taken offline, rebuilt from the new settings and
					// brought back online, in that order.
					MainViewModel.Instance.GroupWiseGod.SetOffline ();
					MainViewModel.Instance.GroupWiseGod.RecreateAccount ();
					MainViewModel.Instance.GroupWiseGod.SetOnline ();
				}
				if (settingData.IsNeedReconnectMsExchange) {
					MainViewModel.Instance.MsExchangeGod.SetStatus (EnuBuddyStatus.OFFLINE);
					MainViewModel.Instance.MsExchangeGod.RecreateAccount ();
					MainViewModel.Instance.MsExchangeGod.SetOnline ();
				}
				if (settingData.IsNeedReconnectSalesForce) {
					MainViewModel.Instance.SalesForcePresence.SetStatus (EnuBuddyStatus.OFFLINE);
					MainViewModel.Instance.SalesForceGod.RecreateSalesForce ();
				}
				if (settingData.IsNeedReconnectSip && _sipGod != null) {
					// Old SIP accounts are always removed first; then either a full reconnect or,
					// when some accounts changed, only those are matched up again.
					_sipGod.RemoveOldAccounts ();
					if (settingData.NeedReconnectAll) {
						_sipGod.Reconnect ();
					} else {
						if (GwtalkProfile.Instance.LastChangedSipAccounts != null && GwtalkProfile.Instance.LastChangedSipAccounts.Count > 0) {
							_sipGod.CorrelateAccounts ();
						}
					}
				}
				if (settingData.IsNeedICQReconnect) {
					ReconnectICQ ();
				}
				if (settingData.IsNeedReconnectNovell) {
					ReconnectNovell ();
				}
				if (settingData.IsNeedReconnectIM) {
					ReconnectIM ();
				}
				if (settingData.IsNeedReconnecetFacebook) {
					ReconnectFacebook ();
				}
				if (settingData.IsNeedReconnectGoogleTalk) {
					ReconnectGoogleTalk ();
				}
				if (settingData.IsNeedReconnectDropBox)
					RestartDropbox ();
				if (settingData.IsNeedReconnectTwitter) {
					ReconnectTwitter ();
				}
				if (settingData.IsNeedReconnectAIM) {
					ReconnectAIM ();
				}
				if (settingData.IsNeedReconnectLyncAccount) {
					ReconnectLync ();
				}
				if (settingData.IsNeedReconnectSkype && _skypeGod != null) {
					_skypeGod.Reconnect ();
				}
				// Reports the active accounts only after all reconnects in this branch have been
				// started.
				Statistican.Instance.SendActiveAccounts ();
			}
			if (_communicationCheckViewModel != null) {
				_communicationCheckViewModel.SetProfiler (GwtalkProfile.Instance.Profile, MainViewModel.Instance.SalesForceGod.CurrentController, GWManager.Instance);
			}
			// Passing -1 for both sizes asks Windows to trim this process's working set after the
			// reconfiguration.
			WinAPI.SetProcessWorkingSetSize (System.Diagnostics.Process.GetCurrentProcess ().Handle, -1, -1);
		}

		private void ReconnectLync ()
		{
			AccountStatusCommandFactory.Instance.LyncCommandFactory.ReconnectCommand.Execute ();
		}

		/// <summary>
		/// One-shot handler attached by ApplyProfile; it detaches first, shows any error and
		/// reconnects all accounts only when the check result differs from the previous state.
		/// </summary>
		void Instance_KomnicatorAccountChecked (object sender, KomnicatorCheckerArgs e)
		{
			GwtalkProfile.Instance.KomnicatorAccountChecked -= Instance_KomnicatorAccountChecked;
			ShowKomnicatorAccountError (e.State);
			if (e.OldSate != e.State) {
				AccountStatusCommandFactory.Instance.AccountsPresenceChanger.ReconnectAll ();
			}
		}

		private void ReconnectAIM ()
		{
			_libPurpleGod.ReconnectAIM ();
		}

		private void ReconnectTwitter ()
		{
			// Reconnects by going offline and then online through the status commands.
			AccountStatusCommandFactory.Instance.TwitterStatusCommandFactory.OfflineCommand.Execute ();
			AccountStatusCommandFactory.Instance.TwitterStatusCommandFactory.OnlineCommand.Execute ();
		}

		private void SetDropboxUp ()
		{
			AccountStatusCommandFactory.Instance.DropboxStatusCommanderFactory.OnlineCommand.Execute ();
		}

		private void RestartDropbox ()
		{
			AccountStatusCommandFactory.Instance.DropboxStatusCommanderFactory.ReconnectCommand.Execute ();
		}

		private void SetDropboxDown ()
		{
			AccountStatusCommandFactory.Instance.DropboxStatusCommanderFactory.OfflineCommand.Execute ();
		}

		private void ReconnectGoogleTalk ()
		{
			_libPurpleGod.ReconnectGoogleTalk ();
		}

		private void ReconnectFacebook ()
		{
			AccountStatusCommandFactory.Instance.FacebookStatusCommandFactory.ReconnectCommand.Execute ();
		}

		private void ReconnectNovell ()
		{
			_libPurpleGod.ReconnectNovell ();
		}

		private void ReconnectICQ ()
		{
			_libPurpleGod.ReconnectICQ ();
		}

		private void ReconnectIM ()
		{
			_libPurpleGod.ReconnectIM ();
		}

		private void DeleteOnlineBooks (CategoryType categoryType)
		{
			// Every online category of the given type is removed from storage, then the matching
			// address book setting in the profile is cleared; the profile is not saved here.
			Dictionary<long, string> booksDictionary = _storage.GetOnlineCategoriesDictionary (categoryType);
			foreach (var book in booksDictionary) {
				_storage.RemoveCategory (book.Key, true);
			}
			if (categoryType == CategoryType.gwonlineab) {
				GwtalkProfile.Instance.Profile.OnlineAddressBook = String.Empty;
			}
			if (categoryType == CategoryType.exchangeonlineab) {
				GwtalkProfile.Instance.Profile.OnlineAddressBookExchange = String.Empty;
			}
		}

		private void InitRingtonManager ()
		{
			// File names are always refreshed, but devices only when the audio proxy instance
			// exists.
			CommunicationProviders.Rington.RingtonManager.DialingRingtonFileName = GwtalkProfile.Instance.Profile.App.DialingRingtonPath;
			CommunicationProviders.Rington.RingtonManager.IncomingIMFileName = GwtalkProfile.Instance.Profile.App.IncomingMessageSoundPath;
			CommunicationProviders.Rington.RingtonManager.IncomingRingtonFileName = GwtalkProfile.Instance.Profile.App.IncomingRingtonPath;
			if (AudioDeviceProxy.Instance != null) {
				CommunicationProviders.Rington.RingtonManager.DialingDevice = AudioDeviceProxy.Instance.ActivePhone;
				CommunicationProviders.Rington.RingtonManager.IncomingDevice = AudioDeviceProxy.Instance.Ringer;
			}
		}

		private void Window_Closing (object sender, System.ComponentModel.CancelEventArgs e)
		{						
			try {
				// With minimize-to-tray on and no explicit exit, settings are saved, closing is
				// cancelled and all windows are hidden instead.
				if (GwtalkProfile.Instance.Profile.App.MinimizeToTray && (!_userClose)) {
					// Hide window - terminate on demand 
					SaveFormSettings ();
					e.Cancel = true;
					HideInTray ();
					HideInTrayOtherForms ();
					return;
				}

				bool showCloseForm = GwtalkProfile.Instance.Profile.App.ShowCloseForm;

				bool fileTransferNotFinished = !this.CheckFinishedFileTransfer ();
				bool groupChatNotFinished = CommunicationProviders.MultiGroupChat.GroupChatManager.Instance.CurrentMultiGroupChat != null;

				//check activ File Transfer
				if (fileTransferNotFinished || groupChatNotFinished || showCloseForm) {
					// At most one prompt is shown, by priority: an unfinished file transfer, then
					// an active group chat, then the plain close confirmation.
					if (fileTransferNotFinished) {
						e.Cancel = ShowExitMessageBoxForFileTransfer ();
					} else if (groupChatNotFinished) {
						e.Cancel = ShowExitMessageBoxForGroupChat ();
					} else if (showCloseForm) {
						e.Cancel = ShowExitMessageBox (showCloseForm);
					}

					if (e.Cancel) {
						return;
					}
				}

				// Reached only when closing is not cancelled; providers shut down before the
				// taskbar entries, event handlers and online book worker are cleared. Exceptions
				// are logged and not rethrown.
				ShutingDownCommunicationObjects ();
				if ((Environment.OSVersion.Version.Major > 5) && (_userTask != null)) {
					_userTask.DeleteAllTaskBar ();
				}
				UnsubscribeEvents ();
				OnlineBookWorker.Clear ();
			} catch (System.Exception ex) {
				RLogger.Log (LogLevel.Error, ex);
			}
		}

		/// <summary>
		/// Returns true to cancel closing; confirming with OK leaves the group chat so the exit can
		/// continue.
		/// </summary>
		private bool ShowExitMessageBoxForGroupChat ()
		{
			bool isCansel = false;
			string message = String.Format (Localization.GetString ("%3230"), GroupChatManager.Instance.CurrentMultiGroupChat.ChatName);
			MessageBoxResult result = MesageBoxEx.SpecialMessageBox (this, message, string.Empty, MessageBoxImage.Question, SpecialButton.LeaveGroupChatParticipant);
			if (result == MessageBoxResult.OK) {
				ChatController.Instance.GChatController.LeaveMultiGruopChat ();
			} else {
				isCansel = true;
			}
			return isCansel;
		}

		/// <summary>
		/// Returns true to cancel on No; on Yes unfinished transfers are marked to be ignored so
		/// the exit can continue.
		/// </summary>
		private bool ShowExitMessageBoxForFileTransfer ()
		{
			bool isCansel = false;					
			MessageBoxResult result = MessageBox.Show (Localization.GetString ("%2549"), Localization.GetString ("%2797"), MessageBoxButton.YesNo, MessageBoxImage.Question);
			if (result == MessageBoxResult.No) {
				isCansel = true;
			} else {
				FileTransferController.SetIgnoreNotFinish (true);
			}
			return isCansel;
		}

		/// <summary>
		/// The incoming argument is overwritten by the dialog's checkbox through the out parameter.
		/// On OK the stored value is negated: a true result turns the prompt off and the profile is
		/// saved; Cancel saves nothing.
		/// </summary>
		private bool ShowExitMessageBox (bool showCloseForm)
		{
			bool isCansel = false;

			MessageBoxResult result = MesageBoxEx.Show (
				                          this, 
				                          String.Format (Localization.GetString ("%3205"), Environment.NewLine), 
				                          String.Empty, 
				                          Localization.GetString ("%3212"), out showCloseForm, 
				                          MessageBoxImage.Question, System.Windows.MessageBoxButton.OKCancel
			                          );

			if (result == MessageBoxResult.Cancel) {
				isCansel = true;
			} else {
				GwtalkProfile.Instance.Profile.App.ShowCloseForm = !showCloseForm;
				GwtalkProfile.Instance.Save ();				
			}

			return isCansel;
		}

		private void SetVisibility (bool isVisible)
		{
			if (isVisible) {
				Show ();
			} else {
				Hide ();
			}
		}

		private void UnsubscribeEvents ()
		{
			// New delegates remove the original handlers because delegates compare by target and
			// method.
			_storage.BuddiesAddedEvent -= new EventHandler<AddBuddiesEventArgs> (AddBuddy);
			_storage.HistoryMap.OnCallsSynchronizationNedded -= new EventHandler (CallsSynchronization);
		}

		/// <summary>
		/// The SIP, Skype, libpurple and Lync helpers each check for null and catch and log their
		/// own exceptions, so one failure does not skip the others.
		/// </summary>
		private void ShutDownSipGod ()
		{
			try {
				if (_sipGod != null) {
					_sipGod.Shutdown ();
				}
			} catch (Exception ex) {
				RLogger.Log (LogLevel.Error, ex);
			}
		}

		private void ShutDownSkypeGod ()
		{
			try {
				if (_skypeGod != null) {
					_skypeGod.Shutdown ();
				}
			} catch (Exception ex) {
				RLogger.Log (LogLevel.Error, ex);
			}
		}

		private void ShutDownlibPurpleGod ()
		{
			try {
				if (_libPurpleGod != null) {
					_libPurpleGod.ShutDown ();
				}
			} catch (Exception ex) {
				RLogger.Log (LogLevel.Error, ex);
			}
		}

		private void ShutDownLync ()
		{
			try {
				if (_lyncAccount != null) {
					_lyncAccount.ShutDown ();
				}
			} catch (Exception ex) {
				RLogger.Log (LogLevel.Error, ex);
			}
		}

		private void ShutDownGods ()
		{
			ShutDownSipGod ();
			ShutDownSkypeGod ();
			ShutDownlibPurpleGod ();
			ShutDownLync ();
			ShutDownFacebook ();
		}
	}	
}
