/*
 * Connects the GUI to a CounterPath SIP provider and the phone control behind it. Init gets the
 * provider, hooks handlers to provider and phone events, and installs delegates that the provider
 * calls back for name resolution, history records and buddy lookups. For incoming and outgoing
 * calls, the remote party is resolved against the contact store and then shown as a notification
 * popup. Account, network and buddy-list events update the main view model's SIP presence, the SIP
 * state logger and stored buddy presences, and raise this class's own events. Most public members
 * forward to the provider and do nothing, or return null or empty, until Init has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;

using AxVellaNix;
using CommunicationProviders;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Providers.CounterPath;
using VellaNix;

using DataStore;
using DataStore.Operations;
using DataStore.Operations.NameResolving;
using DataStore.Presences;

using GUI.Accounts.StateLogger;
using GUI.Accounts.StatusFactories;
using GUI.DeviceController;
using GUI.Infrastructure;
using GUI.Notifications;
using GUI.WPF.VisualLog;
using GUI.WPF.ViewModel;

using NLog;

using ElleLia.Enums;
using ElleLia.Providers;
using GarviDex;
using MainViewModel = GUI.WPF.ViewModel.MainViewModel;

namespace GUI.Accounts
{
	public class SipGod
	{
		#region Events

		/// <summary>
		/// Raised after a SIP account reports ready, once its presence is published and its buddies
		/// are reloaded from the database.
		/// </summary>
		public event EventHandler TryMakeCall;

		/// <summary>
		/// Raised with the account name and a status name, with any ASTATUS_ prefix removed, when
		/// an account enters one of the error states handled in ComPhoneOnAccountStatus.
		/// </summary>
		public event EventHandler<SipAccountErrorArgs> AccountError;

		/// <summary>
		/// Passes on the provider's history messages unchanged, with the same sender and time.
		/// </summary>
		public event HistoryEventDelegate OnHistory;

		/// <summary>
		/// Passes on the account id when the provider reports that an account has connected.
		/// </summary>
		public event EventHandlerContactOnline AccounttConnected;

		#endregion

		#region Fields

		/// <summary>
		/// Static, so it is shared by every instance. It starts unsignaled, is reset when a call
		/// popup starts being built and is set once the popup has been shown.
		/// </summary>
		private static ManualResetEvent _manualResetEvent = new ManualResetEvent(false);

		private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
		private static readonly IVisualLogger RVisualLogger = VisualLoggerFactory.GetLogger();

		/// <summary>
		/// Null until Init runs; the public forwarding members check it before use.
		/// </summary>
		private CounterPathProvider _counterPath;
		/// <summary>
		/// Used only by PlayDTMF to run DTMF playback through this dispatcher.
		/// </summary>
		private readonly Dispatcher _control;
		private readonly ContactListMethods _storage;

		private IStatusCommandFactory _sipStatusCommands;
		private readonly AccountStatusCommandFactory _statusCommandFactory;
		private readonly SipLogger _sipLogger;
		#endregion

		/// <summary>
		/// Only wires up storage, logging and status commands. Nothing reaches the SIP provider
		/// until Init is called.
		/// </summary>
		public SipGod(Dispatcher control, AccountStatusCommandFactory statusCommandFactory)
		{
			_storage = ContactListMethods.Instance;
			_sipLogger = new SipLogger();
			_statusCommandFactory = statusCommandFactory;
			_control = control;
			InitCommand();
		}

		/// <summary>
		/// Caches the SIP command set that later runs the online, offline, reconnect, correlate and
		/// remove-old-accounts actions.
		/// </summary>
		private void InitCommand()
		{
			_sipStatusCommands = _statusCommandFactory.SipStatusCommandFactory;
		}

		

		/// <summary>
		/// Must be called once before any call or presence work. The provider is initialised before
		/// handlers are attached. ClientClass must be an AxPhone, otherwise the cast throws.
		/// Calling Init again would attach every += handler a second time, because event
		/// subscriptions stack.
		/// </summary>
		public void Init()
		{
			_counterPath = ProviderFactory.CounterPath;
			_counterPath.Init(false);
			_counterPath.EventCallDisconnect += CounterPathEventCallDisconnect;
			_counterPath.EventCallMissed += EventCallMissed;
			_counterPath.OnAccountLogout += SipOnAccountLogout;
			_counterPath.GetBuddiesWithDomainFromDataBase = GetBuddiesWithDomain;
			var phone = (AxPhone)_counterPath.ClientClass;
			phone.OnPhoneStarted += ComPhoneOnPhoneStarted;
			phone.OnAccountStatus += ComPhoneOnAccountStatus;
			phone.OnNetworkStatus += ComPhoneOnNetworkStatus;
			InitEventCounterPathListner();
		}

		/// <summary>
		/// Attaches a second OnNetworkStatus handler. Both this one and ComPhoneOnNetworkStatus run
		/// for each network event, each reacting to a different status.
		/// </summary>
		private void InitEventCounterPathListner()
		{
			if (_counterPath == null)
			{
				return;
			}
			((AxPhone) _counterPath.ClientClass).OnNetworkStatus += SipGod_OnNetworkStatus;
			((AxPhone) _counterPath.ClientClass).OnBuddyPresenceChanged += Main_OnBuddyPresenceChanged;
			((AxPhone) _counterPath.ClientClass).OnBuddyListStatus += Main_OnBuddyListStatus;
			((AxPhone) _counterPath.ClientClass).OnNewPresenceSubscriptionRequest +=
				Main_OnNewPresenceSubscriptionRequest;
			_counterPath.OnIncomingCall += Sip_OnIncomingCall;
			_counterPath.CreatingCall += Sip_CreatingCall;
			_counterPath.OnHistory += Sip_OnHistory;
			_counterPath.SipAddressResolve = SipAddressNameResolve;
			_counterPath.HistoryNameResolve = HistoryNameResolve;
			_counterPath.AddPathInHistory = AddPathrecordInHistory;
			_counterPath.CallStatusChanged += CallStatusChanged;
			_counterPath.AccounttConnected += CounterPath_AccounttConnected;
		}

		/// <summary>
		/// A disabled network triggers the reconnect command, which runs only if the provider
		/// exists.
		/// </summary>
		private void SipGod_OnNetworkStatus(object sender, _IPhoneEvents_OnNetworkStatusEvent e)
		{
			if (e.status == ENetworkStatus.ENS_Disabled)
			{
				Reconnect();
			}
		}

		private void CounterPath_AccounttConnected(string accountId)
		{
			if (AccounttConnected != null)
			{
				AccounttConnected(accountId);
			}
		}

		private void CallStatusChanged(object sender, string status)
		{
			_sipLogger.Log(status);
		}

		/// <summary>
		/// A history id of -1 or an empty path means there is nothing to attach. A path of 499
		/// characters is stored; one of 500 or more is only logged as an error.
		/// </summary>
		private void AddPathrecordInHistory(long historyId, string recordPath)
		{
			if (historyId == -1 || string.IsNullOrEmpty(recordPath))
			{
				return;
			}
			if (recordPath.Length < 500)
			{
				_storage.HistoryMap.SaveRecordPathInHistory(historyId, recordPath);
			}
			else
			{
				RLogger.Log(LogLevel.Error, "SipGod. Path more then 500 simbols");
			}
		}

		private string HistoryNameResolve(long id)
		{
			return _storage.ContactResolver.GetRemoteNameFromHistory(id);
		}

		private ContactResolve SipAddressNameResolve(string address)
		{
			return GetResolvedNameByAddress(address, BuddyType.SIP);
		}

		/// <summary>
		/// Returns null for a null or empty address and for any buddy type other than SIP. The
		/// address is trimmed before the phone-number lookup.
		/// </summary>
		private ContactResolve GetResolvedNameByAddress(string address, BuddyType buddyType)
		{
			ContactResolve res = null;
			if (!string.IsNullOrEmpty(address))
			{
				address = address.Trim();
				switch (buddyType)
				{
					case BuddyType.SIP:
						res = new ContactResolve(_storage.ContactResolver.ResolveNameByPhoneNumber(address));
						break;
				}
			}
			return res;
		}

		private void Sip_OnHistory(object sender, string message, DateTime time)
		{
			if (OnHistory != null)
			{
				OnHistory(sender, message, time);
			}
		}

		private void Sip_CreatingCall(object sender, IAbstractCall call)
		{
			CreatingCall(sender, call);
		}
		/// <summary>
		/// Resolves the remote party of an outgoing call. An Id of -1 means no contact is known
		/// yet. The resolver is tried first with the address and the call's account domain. If that
		/// gives no display name, addresses without '@' go through a phone-number lookup and the
		/// others through GetRemoteAdress. A call that already has an Id keeps its name and skips
		/// phone selection.
		/// </summary>
		private void CreatingCall(object sender, IAbstractCall call)
		{
			ContactResolve contactResolve = null;
			string displayName = string.Empty;
			long contactId = -1;
			if (call.RemoteParty.Id == -1)
			{
				ResolvedContactInfo resolvedContact = _storage.ContactResolver.GetResolvedContact(call.RemoteParty.RemoteAddress, GetSipAccountByCall(call).Domain);

				if (resolvedContact != null)
				{
					displayName = resolvedContact.DisplayName;
					contactId = resolvedContact.ContactID;
				}

				// The fallback runs only when the resolver produced no display name. A resolved
				// contact id is kept unless the fallback finds a matching contact.
				if (displayName == string.Empty)
				{
					contactResolve = !call.RemoteParty.RemoteAddress.Contains("@") ? GetCallDisplayName(call) : new ContactResolve(GetRemoteAdress(call));

					// The fallback result is adopted only when it points to a real contact (id 0
					// or above). Otherwise the name stays empty.
					if (contactResolve.ContactId > -1)
					{
						displayName = call.RemoteParty.DisplayName = contactResolve.DisplayName;
						contactId = call.RemoteParty.Id = contactResolve.ContactId;
						call.RemoteParty.NeedPhoneSelect = false;
					}
				}
			}
			else
			{
				contactResolve = new ContactResolve(call.RemoteParty.DisplayName, call.RemoteParty.Id);
				displayName = contactResolve.DisplayName;
				contactId = contactResolve.ContactId;
				call.RemoteParty.NeedPhoneSelect = false;
			}



			// Always written back. A call that resolved to nothing ends with an empty name, and an
			// Id of -1 unless the resolver returned a contact id.
			call.RemoteParty.DisplayName = displayName;
			call.RemoteParty.Id = contactId;
			ShowPopupMenuSafe(call, displayName);
		}

		/// <summary>
		/// If ResolveContactBySip fails, the call is given an empty name and Id -1, and its remote
		/// address is left as it was. On success all three come from the resolved contact.
		/// </summary>
		private void OnIncomingCall(object sender, IAbstractCall call)
		{
			ResolvedContactInfo resolvedContact;
			var displayName = string.Empty;
			var remoteAdress = call.RemoteParty.RemoteAddress;
			long contactId = -1;

			if (_storage.ContactResolver.ResolveContactBySip(call.RemoteParty.RemoteAddress, GetSipAccountByCall(call).Domain, call.RemoteParty.Id, out resolvedContact))
			{
				displayName = resolvedContact.DisplayName;
				contactId = resolvedContact.ContactID;
				remoteAdress = resolvedContact.RemoteAddress;
			}

			call.RemoteParty.DisplayName = displayName;
			call.RemoteParty.Id = contactId;
			call.RemoteParty.RemoteAddress = remoteAdress;

			ShowPopupMenuSafe(call, displayName);
		}
		private void ShowPopupMenuSafe(IAbstractCall call, string displayName)
		{
			WindowsInvoker.Invoke(() => ShowPopupCall(call, displayName));
		}
		/// <summary>
		/// An avatar is attached only when the call's Id matches a stored contact. ResolveCall
		/// gives the popup GetRemoteAdress so it can resolve the text to show for the call.
		/// </summary>
		private void ShowPopupCall(IAbstractCall call, string displayName)
		{
			_manualResetEvent.Reset();
			
			var popupCall = new Call(call, displayName);

			DataStore.Contact c = _storage.GetContactById(call.RemoteParty.Id, false);
			if (c != null)
			{
				popupCall.Avatar = _storage.GetContactAvatar(c.Id);
			}
			popupCall.ResolveCall = GetRemoteAdress;

			Notification.Show(popupCall);
			_manualResetEvent.Set();
		}



		/// <summary>
		/// Tries sources in order: the stored contact's display name for a known Id; for a
		/// CounterPathSip call with a known Id, the contact's SIP buddy even if that is empty;
		/// otherwise the parsed history address.
		/// </summary>
		public string GetRemoteAdress(IAbstractCall call)
		{
			string displayName = string.Empty;
			if (call.RemoteParty.Id != -1)
			{
				DataStore.Contact dbContact = _storage.GetContactById(call.RemoteParty.Id, false);
				if (dbContact != null)
				{
					displayName = dbContact.Display_Name;
				}
			}
			if (!string.IsNullOrEmpty(displayName))
			{
				return displayName;
			}


			if (call.RemoteParty.Id != -1)
			{
				if (call.Protocol == EnuProtocols.CounterPathSip)
					return _storage.ContactResolver.GetSipBuddyForContact(call.RemoteParty.Id);
			}
			displayName = GetRemoteAddressForHistory(call);


			return displayName;
		}

		/// <summary>
		/// Only calls whose CallClass is a VellaNix.ICall are parsed; any other call gives an empty
		/// string. A parse exception is logged and leaves the result empty.
		/// </summary>
		public string GetRemoteAddressForHistory(IAbstractCall call)
		{

			string remoteAddress = string.Empty;
			if (call.CallClass is VellaNix.ICall)
			{

				try
				{
					remoteAddress = ParseNumber(call.RemoteParty.RemoteAddress, GetSipAccountByCall(call));
				}
				catch (Exception ex)
				{
					RLogger.Log(LogLevel.Error, ex);
				}

				// A parsed address with '*' and no '@' gets the account domain appended, so "*77"
				// becomes "*77@" followed by the domain. Addresses that already contain '@' are
				// left as they are.
				if (remoteAddress.IndexOf('*') > -1 && remoteAddress.IndexOf('@') == -1)
				{
					var domain = GetSipAccountByCall(call).Domain;
					remoteAddress = string.Format("{0}@{1}", remoteAddress, domain);
				}
			}
			return remoteAddress;
		}
		/// <summary>
		/// SIP protocols look up contacts by the resolved address used as a phone number. Other
		/// protocols look up Skype contacts by the raw remote address. A contact is taken only when
		/// exactly one matches. With no match or several, the name comes from the resolved address,
		/// or from the raw address with a leading "sip:" removed, so "sip:1001" becomes "1001".
		/// </summary>
		private ContactResolve GetCallDisplayName(IAbstractCall call)
		{
			ContactResolve contactResolve = null;

			var remoteAdress = GetRemoteAdress(call);
			Dictionary<long, string> contacts;
			if (call.Protocol == EnuProtocols.CounterPathSip || call.Protocol == EnuProtocols.CounterPathBoth)
			{
				contacts = GetContactsWithSuchPhone(remoteAdress);
			}
			else
			{
				contacts = _storage.ContactResolver.ResolveSkypeContacts(call.RemoteParty.RemoteAddress);
			}

			if (contacts.Count == 1)
			{
				foreach (var keyValuePair in contacts)
				{
					contactResolve = new ContactResolve(keyValuePair.Value, keyValuePair.Key);
				}
			}
			if (contactResolve == null)
			{
				string name;
				if (string.IsNullOrEmpty(remoteAdress))
				{
					name = call.RemoteParty.RemoteAddress;
					if (name.StartsWith("sip:"))
					{
						name = name.Remove(0, 4);
					}
				}
				else
				{
					name = remoteAdress;
				}
				contactResolve = new ContactResolve(name);

			}
			contactResolve.RemoteAddress = remoteAdress;
			return contactResolve;
		}
		private Dictionary<long, string> GetContactsWithSuchPhone(string phoneNumber)
		{
			return _storage.ContactResolver.ResolveContactListByPhoneNumber(phoneNumber);
		}

		/// <summary>
		/// When CallClass is not a VellaNix.ICall, clientcall is null and reading Account throws.
		/// The catch then falls back to the current SIP account, as it does for any other
		/// exception.
		/// </summary>
		public VellaNix.IAccount GetSipAccountByCall(IAbstractCall call)
		{
			var clientcall = call.CallClass as VellaNix.ICall;
			try
			{
				return clientcall.Account;
			}
			catch
			{
				return CurrentSipAccount;
			}
		}
		private void Sip_OnIncomingCall(object sender, IAbstractCall call)
		{
			OnIncomingCall(sender, call);
		}


		/// <summary>
		/// Every subscription request is accepted before its type is checked. Only XMPP-type
		/// requests also add the requester as a SIP buddy.
		/// </summary>
		private void Main_OnNewPresenceSubscriptionRequest(object sender, _IPhoneEvents_OnNewPresenceSubscriptionRequestEvent e)
		{
			e.value.Accept(true);

			if (e.buddy.Type != EProtocolType.EPT_XMPP)
			{
				return;
			}
			_counterPath.AddSipBuddy(e.value.Address);

		}

		private void Main_OnBuddyListStatus(object sender, _IPhoneEvents_OnBuddyListStatusEvent e)
		{
			UpdateSipBuddies(e);
		}

		/// <summary>
		/// On an Updated status, every buddy in the list is stored as Away. Presence is then
		/// published only if the provider's current account exists, is enabled, has a buddy
		/// manager, is Ready and the list status is one of the four handled ones.
		/// </summary>
		private void UpdateSipBuddies(_IPhoneEvents_OnBuddyListStatusEvent e)
		{
			if (_counterPath == null)
			{
				return;
			}

			if (e.status == EBuddyListStatus.EBLS_Updated)
			{
				if (e.buddies != null)
				{
					_storage.PresenceMap.UpdateBuddiesPresences(GetBuddiesValue(e.buddies), (long)BuddyType.SIP, (long)BuddyStatus.Away, new AccountId());
				}
			}

			VellaNix.IAccount ownerAccount = _counterPath.CurrentSipAccount;
			if (ownerAccount == null || !ownerAccount.Enabled)
			{
				return;
			}
			if (ownerAccount.BuddyManager == null)
			{
				return;
			}
			if (ownerAccount.Status == EAccountStatus.EAS_Ready)
			{
				switch (e.status)
				{
					case EBuddyListStatus.EBLS_InitialLoad:
					case EBuddyListStatus.BLSTATUS_READY:
					case EBuddyListStatus.BLSTATUS_REFRESHED:
					case EBuddyListStatus.EBLS_Updated:
						ownerAccount.BuddyManager.PublishMyPresence();
						break;
					default:
						return;
				}
			}
		}

		/// <summary>
		/// Buddy ids are normalised through GetCorrectBudddyId, so they match the ids used by the
		/// presence store.
		/// </summary>
		private IEnumerable<string> GetBuddiesValue(BuddyList buddyList)
		{
			return buddyList.Cast<IBuddy>().Select(buddy => ExtensionBuddy.GetCorrectBudddyId(buddy));
		}

		/// <summary>
		/// Non-XMPP buddies are ignored. A subscription that is not active counts as Away;
		/// otherwise the status is derived from the buddy's presence notes.
		/// </summary>
		private void Main_OnBuddyPresenceChanged(object sender, _IPhoneEvents_OnBuddyPresenceChangedEvent e)
		{
			AccountId accId = new AccountId();



			if (e.buddy.Type != EProtocolType.EPT_XMPP)
			{
				return;
			}
			BuddyStatus status;
			if (e.buddy.PresenceSubscriptionState != ESubscriptionStatus.ESS_Active)
			{
				status = BuddyStatus.Away;
			}
			else
			{
				var presenceList = e.buddy.Presences;
				status = GetSipBuddyStatus(presenceList);
			}


			RLogger.Log(LogLevel.Trace, string.Format("Sip presence is changed for: {0}, new status: {1}", e.buddy.Address, status));

			_storage.UpdatePresence(e.buddy.GetCorrectBudddyId(), BuddyType.SIP, (long)status, accId, true);


		}


		/// <summary>
		/// Only XMPP-type accounts are handled. Ready sets the SIP presence online, logs the
		/// account as connected, publishes presence, reloads buddies and raises TryMakeCall, in
		/// that order. The listed error states set it not available, raise AccountError and log the
		/// SIP response code and reason.
		/// </summary>
		private void ComPhoneOnAccountStatus(object sender, _IPhoneEvents_OnAccountStatusEvent e)
		{
			if (e.account.Type != EProtocolType.EPT_XMPP)
			{
				return;
			}
			string addressAccount;
			string statusName;

			addressAccount = GetAccountNameForSip(e.status, e.account);
			switch (e.status)
			{
				case EAccountStatus.EAS_Ready:
					MainViewModel.Instance.SipPresence.SetStatus(EnuBuddyStatus.ONLINE);
					ShowSipAccountNameOnLcd(e.account.Username, e.account.Domain);
					SetStatus(GetAddressAccount(e.account.Username, e.account.Domain), SipConnectedState.Connected);
					e.account.BuddyManager.PublishMyPresence();
					_counterPath.LoadSipBuddiesFromDatabase();
					TryMakeCallHandler();
					break;
				case EAccountStatus.ASTATUS_INVITING:
				case EAccountStatus.EAS_ShuttingDown:
				case EAccountStatus.EAS_ServerNotAvailable:
				case EAccountStatus.EAS_ConnectionError:
				case EAccountStatus.EAS_InvalidSettings:
				case EAccountStatus.ASTATUS_MEDIA_RESOURCES_UNAVAILABLE:
					// For example, ASTATUS_INVITING is reported as "INVITING", while
					// EAS_ConnectionError keeps its full name.
					if (e.status.ToString().StartsWith("ASTATUS_"))
					{
						statusName = e.status.ToString().Substring("ASTATUS_".Length);
					}
					else
					{
						statusName = e.status.ToString();
					}
					MainViewModel.Instance.SipPresence.SetStatus(EnuBuddyStatus.NOTAVAILABLE);
					AccountErrorHandler(addressAccount, statusName);
					SetErrorStatus(addressAccount,
						string.Format("some error sipResponseCode = {0}, errorReason = {1}",
							e.sipResponseCode, e.sipResponseReason));
					break;
			}

			// Runs after every XMPP status event, including ones not listed above, and may
			// override the presence set in the switch with the provider's enabled-account status.
			SetLcdStatusIfAnyAccountEnabled();
		}

		private void SetErrorStatus(string account, string errorMessage)
		{
			string message = string.Format("{0}:{1}", account, errorMessage);
			_sipLogger.Log(message);
		}

		private void SetStatus(string account, SipConnectedState state)
		{
			_sipLogger.LogState(account, state);
		}

		/// <summary>
		/// Only Disabled, Ready and media-resources-unavailable change the presence; any other
		/// status leaves it as it is.
		/// </summary>
		private void SetLcdStatusIfAnyAccountEnabled()
		{
			EAccountStatus status = _counterPath.GetEnabledAccountStatus();
			switch (status)
			{
				case EAccountStatus.EAS_Disabled:
					MainViewModel.Instance.SipPresence.SetStatus(EnuBuddyStatus.NOTAVAILABLE);
					break;
				case EAccountStatus.EAS_Ready:
					MainViewModel.Instance.SipPresence.SetStatus(EnuBuddyStatus.ONLINE);
					break;
				case EAccountStatus.ASTATUS_MEDIA_RESOURCES_UNAVAILABLE:
					MainViewModel.Instance.SipPresence.SetStatus(EnuBuddyStatus.NOTAVAILABLE);
					break;
			}
		}



		/// <summary>
		/// Only the Connecting status is acted on. It marks SIP not available, hangs up active SIP
		/// lines and runs the offline command.
		/// </summary>
		private void ComPhoneOnNetworkStatus(object sender, _IPhoneEvents_OnNetworkStatusEvent e)
		{
			if (e.status != ENetworkStatus.NSTATUS_CONNECTING)
			{
				return;
			}
			MainViewModel.Instance.SipPresence.SetStatus(EnuBuddyStatus.NOTAVAILABLE);
			LinesManager.Instance.HangupActiveSIP();
			_sipStatusCommands.OfflineCommand.Execute();
		}

		private void AccountErrorHandler(string account, string error)
		{
			if(AccountError!=null)
			{
				AccountError(this, new SipAccountErrorArgs(account, error));
			}
		}

		private void TryMakeCallHandler()
		{
			if(TryMakeCall!=null)
			{
				TryMakeCall(this, new EventArgs());
			}
		}
		private void ShowSipAccountNameOnLcd(string userName, string userDomain, bool needDisplayAccountName = true)
		{
			if (!needDisplayAccountName)
			{
				return;
			}

			var account = _counterPath.CurrentSipAccount;
			if (account == null)
			{
				return;
			}
			var currentSipAccount = GwtalkProfile.Instance.Profile.GetProfileSip(account.Domain, account.Username);
			if (currentSipAccount != null)
			{
				return;
			}


			var profile = GwtalkProfile.Instance.Profile.GetProfileSip(userName, userDomain);
			var def = GwtalkProfile.Instance.Profile.GetDefaultSip();


			if (profile == null || (!profile.IsDefault && def != null && def.Enabled))
			{
				return;
			}

		}
		/// <summary>
		/// While the account is registering, unregistering or disabled, the name is empty.
		/// Otherwise it is the account display name, or the username when that is empty.
		/// </summary>
		private string GetAccountNameForSip(EAccountStatus status, VellaNix.IAccount account)
		{
			string name = string.Empty;
			if (status != EAccountStatus.EAS_Unregistering && status != EAccountStatus.EAS_Registering && status != EAccountStatus.EAS_Disabled)
			{
				name = string.IsNullOrEmpty(account.DisplayName) ? account.Username : account.DisplayName;

			}
			return name;
		}
		/// <summary>
		/// The work is queued on the thread pool rather than run inside the phone event.
		/// </summary>
		private void ComPhoneOnPhoneStarted(object sender, EventArgs e)
		{
			ThreadPool.QueueUserWorkItem(ComPhoneOnPhoneStartedinThread);
		}
		/// <summary>
		/// Audio defaults are reset for every profile before SIP audio is initialised, and only
		/// then is the online command run.
		/// </summary>
		private void ComPhoneOnPhoneStartedinThread(Object o)
		{
			if (_counterPath != null)
			{
				TorbeLioManager.COM_Phone = (AxPhone)_counterPath.ClientClass;
			}
			SetProfilerAudioDevicesByDefault();
			AudioDeviceProxy.Instance.InitProtocol(EnuProtocols.CounterPathSip);
			_sipStatusCommands.OnlineCommand.Execute();
		}

		private static void SetProfilerAudioDevicesByDefault()
		{
			foreach (var gwtalkSipProfile in GwtalkProfile.Instance.Profile.Profiles)
			{
				gwtalkSipProfile.AudioVideo.SetDefaultDevices();
			}
		}

		/// <summary>
		/// Marks SIP not available and then looks at the first phone account whose domain matches,
		/// compared case-sensitively. A profile is then matched by host, ignoring case, and its
		/// user is logged as disconnected. The loop stops at that first match whether or not a
		/// profile is found. Errors are logged, and every SIP buddy in the domain is then stored as
		/// Away in all cases.
		/// </summary>
		private void SipOnAccountLogout(object sender, AccountLogoutArgs e)
		{
			try
			{
				MainViewModel.Instance.SipPresence.SetStatus(EnuBuddyStatus.NOTAVAILABLE);
				var phone = (AxPhone)_counterPath.ClientClass;
				GarviDex.Objects.TorbeLioSip profile;
				foreach (VellaNix.IAccount sipAccount in phone.Accounts)
				{
					if (!sipAccount.Domain.Equals(e.Domain))
					{
						continue;
					}
					profile = GwtalkProfile.Instance.Sip.FirstOrDefault(a => a.Host.Equals(e.Domain, StringComparison.CurrentCultureIgnoreCase));

					if (profile == null)
					{
						break;
					}

					SetStatus(GetAddressAccount(profile.UserID, e.Domain), SipConnectedState.Disconnected);
					break;
				}
			}
			catch(Exception ex)
			{
				RLogger.Log(LogLevel.Error, ex);
			}
			var buddies = GetBuddiesWithDomain(e.Domain);
			_storage.PresenceMap.UpdateBuddiesPresences(buddies, (long) BuddyType.SIP, (long) BuddyStatus.Away,
				new AccountId());
		}

		private IEnumerable<string> GetBuddiesWithDomain(string accountDomain)
		{
			return _storage.GetBuddiesByDomain(accountDomain, BuddyType.SIP);
		}

		private void EventCallMissed(object sender, IAbstractCall call)
		{
			MissedCallEventHandler(sender, call);
		}

		// ReSharper disable once InconsistentNaming
		private void MissedCallEventHandler(object sender, IAbstractCall abstractCall)
		{
		}

		/// <summary>
		/// For example, user "1001" and domain D give "1001@D".
		/// </summary>
		private string GetAddressAccount(string account, string domain)
		{
			return string.Format("{0}@{1}", account, domain);
		}

		/// <summary>
		/// Code 0 is ignored. Code 486 (SIP Busy Here) plays the busy clip and is logged. Any other
		/// code is only logged to the visual log.
		/// </summary>
		private void CounterPathEventCallDisconnect(int code, string response)
		{
			switch (code)
			{
				case 0:
					break;
				case 486:
					PlayBusySound();
					RVisualLogger.Log(string.Format("Call was disconnected: {0} {1}", code, response));
					break;
				default:
					RVisualLogger.Log(string.Format("Call was disconnected: {0} {1}", code, response));
					break;
			}
		}

		/// <summary>
		/// Plays the clip once rather than looping, and only after Init has set the provider.
		/// </summary>
		private void PlayBusySound()
		{
			if (_counterPath != null)
			{
				((AxPhone)_counterPath.ClientClass).Speaker.Play(((AxPhone)_counterPath.ClientClass).SoundClips[8], false);
			}
		}

		/// <summary>
		/// Detaches the phone-started, account-status, network and logout handlers attached in
		/// Init, then shuts the provider down. Does nothing if Init never ran.
		/// </summary>
		internal void Shutdown()
		{
			if (_counterPath != null)
			{
				var phone = (AxPhone)_counterPath.ClientClass;
				phone.OnPhoneStarted -= ComPhoneOnPhoneStarted;
				phone.OnAccountStatus -= ComPhoneOnAccountStatus;
				phone.OnNetworkStatus -= ComPhoneOnNetworkStatus;
				_counterPath.OnAccountLogout -= SipOnAccountLogout;
				_counterPath.Shutdown();
			}
		}

		/// <summary>
		/// Like the other command forwarders below, this does nothing until Init has set the
		/// provider.
		/// </summary>
		public void Reconnect()
		{
			if (_counterPath != null)
			{
				_sipStatusCommands.ReconnectCommand.Execute();
			}
		}

		public void RemoveOldAccounts()
		{
			if (_counterPath != null)
			{
				_sipStatusCommands.RemoveOldAccountsCommand.Execute();
			}
		}

		internal void CorrelateAccounts()
		{
			if (_counterPath != null)
			{
				_sipStatusCommands.CorrelateCommand.Execute();
			}
		}

		/// <summary>
		/// An unknown buddy is added to the provider. A known one has its stored presence refreshed
		/// from its current presence notes.
		/// </summary>
		public void AddBuddy(string buddy)
		{
			if (_counterPath != null)
			{
				IBuddy sipBuddy = _counterPath.GetBuddy(buddy);
				if (sipBuddy == null)
				{
					_counterPath.AddSipBuddy(buddy);
				}
				else
				{
					var presences = sipBuddy.Presences;
					var status = GetSipBuddyStatus(presences);

					_storage.UpdatePresence(buddy, BuddyType.SIP, (long)status, new AccountId(), true);
				}
			}
		}


		/// <summary>
		/// Checks presences in order and stops at the first one whose notes give a status other
		/// than Away. An empty list gives Away.
		/// </summary>
		public BuddyStatus GetSipBuddyStatus(IPresenceList presenceList)
		{
			BuddyStatus buddyStatus = BuddyStatus.Away;
			foreach (IPresence presence in presenceList)
			{
				buddyStatus = GetStatusPresenceFromPresenceNote(presence.PresenceNotes);

				if (buddyStatus != BuddyStatus.Away)
				{
					break;
				}
			}
			return buddyStatus;
		}

		/// <summary>
		/// Notes are compared ignoring case, and the first offline or online-type note decides the
		/// status. Busy, hold and unknown notes keep the scan going. For notes "busy" then
		/// "Online", the result is Online; with only "busy", it stays Away.
		/// </summary>
		private static BuddyStatus GetStatusPresenceFromPresenceNote(IPresenceNoteList presenceNotes)
		{
			BuddyStatus buddyStatus = BuddyStatus.Away;

			foreach (IPresenceNote note in presenceNotes)
			{
				var notetext = note.Text;
				switch (notetext.ToLower())
				{

					case "offline":
						return BuddyStatus.Offline;

					case "available":
					case "online":
					case "opened":
						return BuddyStatus.Online;
					case "busy":
					case "hold":
						buddyStatus = BuddyStatus.Away;
						break;
					default:
						continue;
				}
			}
			return buddyStatus;
		}

		public void CallTo(RemoteContact remoteContact)
		{
			if (_counterPath != null)
			{
				_counterPath.CallTo(remoteContact);
			}
		}



		public VellaNix.IAccount CurrentSipAccount
		{
			get
			{
				if (_counterPath != null)
				{
					return _counterPath.CurrentSipAccount;
				}
				return null;
			}
		}

		public bool AccoutIsConnected(string userID, string host)
		{
			return _counterPath != null && _counterPath.AccountIsConnected(userID, host);
		}

		internal void SetCurrentAccount(string userID, string host)
		{
			if (_counterPath != null)
			{
				_counterPath.SetCurrentAccount(userID, host);
			}
		}

		internal AxPhone GetPhone()
		{
			if (_counterPath != null)
			{
				return (AxPhone)_counterPath.ClientClass;
			}

			return null;
		}

		public void DeleteBuddy(IEnumerable<string> buddyList)
		{
			if (_counterPath != null)
			{
				_counterPath.DeleteSipBuddies(buddyList);
			}
		}

		/// <summary>
		/// The action is built before the null check but runs only when the provider exists,
		/// through the dispatcher's blocking Invoke.
		/// </summary>
		internal void PlayDTMF(string digit)
		{
			MethodInvoker action = () => _counterPath.PlayDtmf(digit);
			if (_counterPath != null)
			{
				_control.Invoke(action);
			}
		}

		#region GetIcomingCall

		/// <summary>
		/// Returns the first provider call in the Dialing state, or null if there is none or Init
		/// has not run.
		/// </summary>
		public IAbstractCall GetIcomingCall()
		{
			if (_counterPath != null)
			{
				return _counterPath.CallList.Select(c => c.Value).FirstOrDefault(c => c.State == EnuCallStates.Dialing);
			}
			return null;
		}

		#endregion

		#region ParseNumber SIP

		public string ParseNumber(string remouteAdress, VellaNix.IAccount account)
		{
			if (_counterPath != null)
			{
				return _counterPath.ParseNumber(remouteAdress, account);
			}
			return string.Empty;
		}

		#endregion

		#region StartAsync Call

		public void CallStart(long historyRecordId, byte line, string address)
		{
			if (_counterPath != null)
			{
				_counterPath.CallStart(historyRecordId, line, address);
			}
		}

		/// <summary>
		/// The recording flag is static on the provider class. It is reported as false until Init
		/// has run.
		/// </summary>
		internal bool IsRecordingNow()
		{
			return _counterPath != null && CounterPathProvider.IsRecordingNow;
		}

		/// <summary>
		/// The error stays empty unless the provider exists and sets it.
		/// </summary>
		internal void StopRecord(byte line, out string error)
		{
			error = string.Empty;
			if (_counterPath != null)
			{
				_counterPath.StopRecord(line, out error);
			}
		}

		#endregion

		public object ClientClass
		{
			get
			{
				if (_counterPath == null)
				{
					return null;
				}
				return _counterPath.ClientClass;
			}
		}
	}
}
