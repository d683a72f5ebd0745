/*
 * Wraps a COM softphone control in a Windows Forms AxHost so .NET code can place it on a form,
 * call into it and subscribe to its events. AxHost drives the setup. AttachInterfaces casts the
 * created control to VellaNix.IPhone and stores it in ocx. CreateSink then connects an
 * AxPhoneEventMulticaster to the control's _IPhoneEvents connection point, and DetachSink
 * disconnects it again. Every property and method checks ocx first, throws
 * InvalidActiveXStateException while it is null, and otherwise forwards straight to the control,
 * with the shorter overloads filling in fixed defaults. The internal RaiseOnOn methods pass each
 * incoming event on to whatever .NET handlers are subscribed to the matching public event.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxVellaNix 
{
	/// <summary>
	/// The class attribute carries the same CLSID as the string given to the base constructor.
	/// DesignTimeVisible lets the control appear in the designer, and DefaultEvent makes a designer
	/// double-click wire up OnSpeakerVolumeChange.
	/// </summary>
	[ClsidAttribute("{a841bf4a-f679-4bf2-ae56-325d724107b4}")]
	[DesignTimeVisible(true)]
	[DefaultEvent("OnSpeakerVolumeChange")]
	public class AxPhone : AxHost
	{
		/// <summary>
		/// Typed interface to the hosted control, assigned only in AttachInterfaces. It stays null
		/// until then, or for good if the cast there fails, and every public member tests it before
		/// forwarding.
		/// </summary>
		VellaNix.IPhone ocx = null;
		/// <summary>
		/// Built in CreateSink with a reference back to this wrapper. It is the object registered
		/// on the control's connection point, so it is what the control calls when it raises an
		/// event.
		/// </summary>
		AxPhoneEventMulticaster eventMulticaster;
		/// <summary>
		/// Handle for the connection made in CreateSink; DetachSink calls Disconnect on it. It
		/// stays null if CreateSink never ran or failed, and the Disconnect call then throws inside
		/// DetachSink's try block, where the exception is swallowed.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		// OnSpeakerVolumeChangeEventHandler OnSpeakerVolumeChange
		public event _IPhoneEvents_OnSpeakerVolumeChangeEventHandler OnSpeakerVolumeChange;

		// OnMicrophoneVolumeChangeEventHandler OnMicrophoneVolumeChange
		public event _IPhoneEvents_OnMicrophoneVolumeChangeEventHandler OnMicrophoneVolumeChange;

		// OnSpeakerLevelChangedEventHandler OnSpeakerLevelChanged
		public event _IPhoneEvents_OnSpeakerLevelChangedEventHandler OnSpeakerLevelChanged;

		// OnMicrophoneLevelChangedEventHandler OnMicrophoneLevelChanged
		public event _IPhoneEvents_OnMicrophoneLevelChangedEventHandler OnMicrophoneLevelChanged;

		// OnIncomingCallEventHandler OnIncomingCall
		public event _IPhoneEvents_OnIncomingCallEventHandler OnIncomingCall;

		// OnAccountStatusEventHandler OnAccountStatus
		public event _IPhoneEvents_OnAccountStatusEventHandler OnAccountStatus;

		// OnCallStatusEventHandler OnCallStatus
		public event _IPhoneEvents_OnCallStatusEventHandler OnCallStatus;

		// OnNetworkStatusEventHandler OnNetworkStatus
		public event _IPhoneEvents_OnNetworkStatusEventHandler OnNetworkStatus;

		// OnAdornSipMessageEventHandler OnAdornSipMessage
		public event _IPhoneEvents_OnAdornSipMessageEventHandler OnAdornSipMessage;

		// OnIncomingInstantMessageSessionEventHandler OnIncomingInstantMessageSession
		public event _IPhoneEvents_OnIncomingInstantMessageSessionEventHandler OnIncomingInstantMessageSession;

		// OnInstantMessageSessionStatusEventHandler OnInstantMessageSessionStatus
		public event _IPhoneEvents_OnInstantMessageSessionStatusEventHandler OnInstantMessageSessionStatus;

		// OnContactListStatusEventHandler OnContactListStatus
		public event _IPhoneEvents_OnContactListStatusEventHandler OnContactListStatus;

		// OnNewPresenceSubscriptionRequestEventHandler OnNewPresenceSubscriptionRequest
		public event _IPhoneEvents_OnNewPresenceSubscriptionRequestEventHandler OnNewPresenceSubscriptionRequest;

		// OnCallDisconnectedEventHandler OnCallDisconnected
		public event _IPhoneEvents_OnCallDisconnectedEventHandler OnCallDisconnected;

		// OnRequestToChangeCallOptionsEventHandler OnRequestToChangeCallOptions
		public event _IPhoneEvents_OnRequestToChangeCallOptionsEventHandler OnRequestToChangeCallOptions;

		// OnBuddyPresenceChangedEventHandler OnBuddyPresenceChanged
		public event _IPhoneEvents_OnBuddyPresenceChangedEventHandler OnBuddyPresenceChanged;

		// OnBuddyListStatusEventHandler OnBuddyListStatus
		public event _IPhoneEvents_OnBuddyListStatusEventHandler OnBuddyListStatus;

		// OnPrivacyRuleStatusEventHandler OnPrivacyRuleStatus
		public event _IPhoneEvents_OnPrivacyRuleStatusEventHandler OnPrivacyRuleStatus;

		// OnCategoryAddedEventHandler OnCategoryAdded
		public event _IPhoneEvents_OnCategoryAddedEventHandler OnCategoryAdded;

		// OnCategoryRemovedEventHandler OnCategoryRemoved
		public event _IPhoneEvents_OnCategoryRemovedEventHandler OnCategoryRemoved;

		// OnCategoryRenamedEventHandler OnCategoryRenamed
		public event _IPhoneEvents_OnCategoryRenamedEventHandler OnCategoryRenamed;

		// OnMessageWaitingNotificationEventHandler OnMessageWaitingNotification
		public event _IPhoneEvents_OnMessageWaitingNotificationEventHandler OnMessageWaitingNotification;

		// OnMessageWaitingSubscriptionErrorEventHandler OnMessageWaitingSubscriptionError
		public event _IPhoneEvents_OnMessageWaitingSubscriptionErrorEventHandler OnMessageWaitingSubscriptionError;

		// EventHandler OnReadyToDial
		public event EventHandler OnReadyToDial;

		// EventHandler OnDialingTimedOut
		public event EventHandler OnDialingTimedOut;

		// OnTransferRequestEventHandler OnTransferRequest
		public event _IPhoneEvents_OnTransferRequestEventHandler OnTransferRequest;

		// OnTransferAcceptedEventHandler OnTransferAccepted
		public event _IPhoneEvents_OnTransferAcceptedEventHandler OnTransferAccepted;

		// OnProvisioningResultEventHandler OnProvisioningResult
		public event _IPhoneEvents_OnProvisioningResultEventHandler OnProvisioningResult;

		// OnInstantMessageReceivedEventHandler OnInstantMessageReceived
		public event _IPhoneEvents_OnInstantMessageReceivedEventHandler OnInstantMessageReceived;

		// OnInstantMessageChatStatusEventHandler OnInstantMessageChatStatus
		public event _IPhoneEvents_OnInstantMessageChatStatusEventHandler OnInstantMessageChatStatus;

		// OnInstantMessageSessionClosedEventHandler OnInstantMessageSessionClosed
		public event _IPhoneEvents_OnInstantMessageSessionClosedEventHandler OnInstantMessageSessionClosed;

		// OnInstantMessageSendStatusEventHandler OnInstantMessageSendStatus
		public event _IPhoneEvents_OnInstantMessageSendStatusEventHandler OnInstantMessageSendStatus;

		// EventHandler OnPhoneStarted
		public event EventHandler OnPhoneStarted;

		// OnDhcpOptionsResultEventHandler OnDhcpOptionsResult
		public event _IPhoneEvents_OnDhcpOptionsResultEventHandler OnDhcpOptionsResult;

		// EventHandler OnAutoConfigCompleted
		public event EventHandler OnAutoConfigCompleted;

		// OnLicenseStateEventHandler OnLicenseState
		public event _IPhoneEvents_OnLicenseStateEventHandler OnLicenseState;



		/// <summary>
		/// Passes the CLSID from the class attribute, without braces, so AxHost can create the
		/// control. The body is empty because the interface and the event wiring are set up later,
		/// in AttachInterfaces and CreateSink.
		/// </summary>
		public AxPhone() : base("a841bf4a-f679-4bf2-ae56-325d724107b4")
		{

		}
			/// <summary>
			/// Browsable(false) hides the property from the property grid, and Hidden keeps the
			/// designer from writing it into generated code, so the property is reached only from
			/// code at run time. Most object-valued properties below use the same pair.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[Browsable(false)]
			[DispId(3)]
			public virtual VellaNix.ISettings Settings
			{
				get
				{
					// Every member uses this guard. A null ocx means AttachInterfaces has not run
					// yet or its cast failed. The exception names the member and the kind of
					// access, here a property get.
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Settings", AxHost.ActiveXInvokeKind.PropertyGet);
					// Nothing is cached in the wrapper, so each read is a fresh call into the
					// control.
					return ocx.Settings;
				}
			}
			/// <summary>
			/// The list objects here and below are handed out as the control returns them. The
			/// wrapper adds no indexing, counting or null handling of its own.
			/// </summary>
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(4)]
			public virtual VellaNix.IAccountList Accounts
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Accounts", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.Accounts;
				}
			}
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[Browsable(false)]
			[DispId(6)]
			public virtual VellaNix.ICallList Calls
			{
				get
				{
					// A read before the control is attached throws here; there is no empty list to
					// fall back on.
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Calls", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.Calls;
				}
			}
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(7)]
			[Browsable(false)]
			public virtual VellaNix.ISoundClipList SoundClips
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("SoundClips", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.SoundClips;
				}
			}
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(8)]
			public virtual VellaNix.IDeviceConfiguration DeviceConfiguration
			{
				get
				{
					// Same guard-then-forward shape; what a caller may do with the returned object
					// is defined by the VellaNix interface alone.
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("DeviceConfiguration", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.DeviceConfiguration;
				}
			}
			[DispId(9)]
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual VellaNix.ISpeaker Speaker
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Speaker", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.Speaker;
				}
			}
			[Browsable(false)]
			[DispId(10)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual VellaNix.IMicrophone Microphone
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Microphone", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.Microphone;
				}
			}
			/// <summary>
			/// Ringer is typed as VellaNix.ISpeaker, the same interface as Speaker, but it is fetched
			/// through its own dispatch member.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(11)]
			[Browsable(false)]
			public virtual VellaNix.ISpeaker Ringer
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Ringer", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.Ringer;
				}
			}
			/// <summary>
			/// Unlike the read-only properties above, LocalVideo and RemoteVideo have setters, so a
			/// VideoControl can be handed to the control as well as read from it.
			/// </summary>
			[DispId(12)]
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual VellaNix.VideoControl LocalVideo
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("LocalVideo", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.LocalVideo;
				}
				set
				{
					// The setter has its own guard, so a failure reports PropertySet rather than
					// PropertyGet.
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("LocalVideo", AxHost.ActiveXInvokeKind.PropertySet);
					ocx.LocalVideo = value;
				}
			}
			[DispId(13)]
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual VellaNix.VideoControl RemoteVideo
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("RemoteVideo", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.RemoteVideo;
				}
				set
				{
					// The value is forwarded as is; the wrapper does no null check and keeps no
					// copy.
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("RemoteVideo", AxHost.ActiveXInvokeKind.PropertySet);
					ocx.RemoteVideo = value;
				}
			}
			/// <summary>
			/// UserAgent has no Browsable(false), so it shows in the property grid, while Hidden
			/// still keeps its value out of generated designer code.
			/// </summary>
			[DispId(17)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual string UserAgent
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("UserAgent", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.UserAgent;
				}
				set
				{
					// The string goes to the control unchanged; no length or content check happens
					// here.
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("UserAgent", AxHost.ActiveXInvokeKind.PropertySet);
					ocx.UserAgent = value;
				}
			}
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[Browsable(false)]
			[DispId(18)]
			public virtual VellaNix.IContactManager ContactManager
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("ContactManager", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.ContactManager;
				}
			}
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(19)]
			[Browsable(false)]
			public virtual VellaNix.IInstantMessageSessionList InstantMessageSessions
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("InstantMessageSessions", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.InstantMessageSessions;
				}
			}
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(22)]
			public virtual VellaNix.IDialPlanSession DialPlanSession
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("DialPlanSession", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.DialPlanSession;
				}
			}
			/// <summary>
			/// Read-only and, lacking Browsable(false), listed in the property grid. The wrapper's
			/// only call in this area is EnableSpeakerPhone.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(23)]
			public virtual bool IsSpeakerPhoneMode
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("IsSpeakerPhoneMode", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.IsSpeakerPhoneMode;
				}
			}
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(27)]
			[Browsable(false)]
			public virtual VellaNix.ILogger Logger
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Logger", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.Logger;
				}
			}
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(28)]
			[Browsable(false)]
			public virtual VellaNix.IProvisioner Provisioner
			{
				get
				{
					// Returns the control's provisioner object; OnProvisioningResult is the
					// matching event member declared on this class.
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Provisioner", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.Provisioner;
				}
			}
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(29)]
			public virtual VellaNix.IDhcpOptions DhcpOptions
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("DhcpOptions", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.DhcpOptions;
				}
			}
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[DispId(31)]
			public virtual VellaNix.IAudioCodecList AudioCodecs
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("AudioCodecs", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.AudioCodecs;
				}
			}
			[Browsable(false)]
			[DispId(32)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual VellaNix.IVideoCodecList VideoCodecs
			{
				get
				{
					if( ocx == null ) throw new AxHost.InvalidActiveXStateException("VideoCodecs", AxHost.ActiveXInvokeKind.PropertyGet);
					return ocx.VideoCodecs;
				}
			}
			/// <summary>
			/// The wrapper enforces no order among Initialize, Start, AsynStart and Stop; each one
			/// only needs ocx to be attached.
			/// </summary>
			public virtual void Start()
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Start", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.Start();
			}

			/// <summary>
			/// The parameterless overload fixes the time argument at 13 and otherwise does the same
			/// as Stop(int).
			/// </summary>
			public virtual void Stop()
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.Stop(13);
			}
			/// <summary>
			/// time is passed unchecked, so zero and negative values reach the control as given.
			/// </summary>
			public virtual void Stop(int time)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.Stop(time);
			}
			/// <summary>
			/// StartDTMF and StopDTMF take the same EDTMFTone. The wrapper keeps no record of
			/// started tones, so a StopDTMF is not matched against an earlier StartDTMF here.
			/// </summary>
			public virtual void StartDTMF(VellaNix.EDTMFTone tone, bool playOnSpeaker)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StartDTMF", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StartDTMF(tone, playOnSpeaker);
			}
			public virtual void StopDTMF(VellaNix.EDTMFTone tone)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StopDTMF", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StopDTMF(tone);
			}

			/// <summary>
			/// The path-only overload sends 0 for width, height and frameRate. What zero means is
			/// up to the control.
			/// </summary>
			public virtual void StartRecording(string path)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StartRecording", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StartRecording( path , 0 , 0 , 0);
			}
			/// <summary>
			/// width, height and frameRate are shorts, so constants outside the short range need an
			/// explicit cast before they compile. They are forwarded unchanged.
			/// </summary>
			public virtual void StartRecording(string path, short width, short height, short frameRate)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StartRecording", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StartRecording(path, width, height, frameRate);
			}
			public virtual void StopRecording()
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StopRecording", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StopRecording();
			}
			/// <summary>
			/// Takes the wanted state rather than toggling, so two calls with true send the same
			/// request twice.
			/// </summary>
			public virtual void EnableSpeakerPhone(bool value)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("EnableSpeakerPhone", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.EnableSpeakerPhone(value);
			}

			/// <summary>
			/// The short overload fixes mBSize at 100 and files at 3, exactly as if
			/// StartLogging(fileName, 100, 3) were called.
			/// </summary>
			public virtual void StartLogging(string fileName)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StartLogging", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StartLogging( fileName , 100 , 3);
			}
			/// <summary>
			/// Neither mBSize nor files is range-checked here; a zero or negative value reaches the
			/// control as is.
			/// </summary>
			public virtual void StartLogging(string fileName, int mBSize, short files)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StartLogging", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StartLogging(fileName, mBSize, files);
			}
			public virtual void StopLogging()
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StopLogging", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StopLogging();
			}
			/// <summary>
			/// The wrapper does nothing after the call returns. Any later word from the control can
			/// reach .NET code only through the events forwarded below.
			/// </summary>
			public virtual void AsynStart()
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("AsynStart", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.AsynStart();
			}
			/// <summary>
			/// codecName is not checked against AudioCodecs, so the control alone decides what an
			/// unknown or null name does.
			/// </summary>
			public virtual void EnableAudioCodec(string codecName, bool value)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("EnableAudioCodec", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.EnableAudioCodec(codecName, value);
			}
			/// <summary>
			/// Same shape for video: the name is not looked up in VideoCodecs before forwarding.
			/// </summary>
			public virtual void EnableVideoCodec(string codecName, bool value)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("EnableVideoCodec", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.EnableVideoCodec(codecName, value);
			}
			/// <summary>
			/// Sets a flag inside the control; the wrapper keeps no copy, so the current value
			/// cannot be read back through this class.
			/// </summary>
			public virtual void EnableSIPMessageAdornment(bool value)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("EnableSIPMessageAdornment", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.EnableSIPMessageAdornment(value);
			}
			/// <summary>
			/// The short overload passes true for both loopClip and sendToSpeaker. Nothing in
			/// errorCode is turned into an exception here, so callers must read it to learn the
			/// outcome.
			/// </summary>
			public virtual void StartStreamingSoundClip(string path, out VellaNix.EMediaFileError errorCode)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StartStreamingSoundClip", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StartStreamingSoundClip(path, out errorCode, true, true);
			}
			/// <summary>
			/// Arguments keep their order. errorCode is assigned by the control's out parameter
			/// whenever the guard does not throw first.
			/// </summary>
			public virtual void StartStreamingSoundClip(string path, out VellaNix.EMediaFileError errorCode, bool loopClip, bool sendToSpeaker)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StartStreamingSoundClip", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StartStreamingSoundClip(path, out errorCode, loopClip, sendToSpeaker);
			}
			/// <summary>
			/// Takes no arguments; the wrapper tracks no clip path, so it cannot say which clip is
			/// being stopped.
			/// </summary>
			public virtual void StopStreamingSoundClip()
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("StopStreamingSoundClip", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.StopStreamingSoundClip();
			}
			public virtual void Initialize()
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("Initialize", AxHost.ActiveXInvokeKind.MethodInvoke);
				// Forwarded with no arguments; any setup this triggers lives inside the control.
				ocx.Initialize();
			}
			public virtual void SetLicenseDirectory(string directory)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("SetLicenseDirectory", AxHost.ActiveXInvokeKind.MethodInvoke);
				// The directory string is forwarded unvalidated, and the wrapper stores neither it
				// nor the key.
				ocx.SetLicenseDirectory(directory);
			}
			public virtual void SetLicenseKey(string key)
			{
				if( ocx == null ) throw new AxHost.InvalidActiveXStateException("SetLicenseKey", AxHost.ActiveXInvokeKind.MethodInvoke);
				ocx.SetLicenseKey(key);
			}

		/// <summary>
		/// AxHost calls this to hook up events. It builds the multicaster with a reference to this
		/// wrapper and registers it on the control's _IPhoneEvents connection point through
		/// ConnectionPointCookie.
		/// </summary>
		protected override void CreateSink()
		{
			try 
			{
				// The multicaster is created first because the cookie constructor needs it as the
				// sink.
				eventMulticaster = new AxPhoneEventMulticaster(this);
				// This uses ocx, so AttachInterfaces must already have set it. If ocx is null or
				// the connection fails, the exception is swallowed, cookie keeps its previous
				// value, and no control events reach the public events.
				cookie = new AxHost.ConnectionPointCookie( ocx , eventMulticaster , typeof(VellaNix._IPhoneEvents) );
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// AxHost calls this when it tears the control down. Disconnect unregisters the multicaster
		/// from the connection point.
		/// </summary>
		protected override void DetachSink()
		{
			try 
			{
				// If CreateSink failed, cookie is null and this line throws; the empty catch
				// absorbs it, so teardown continues.
				cookie.Disconnect();
			} 
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// AxHost calls this once the control instance exists. GetOcx returns the raw COM object,
		/// which is then narrowed to the typed interface.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try 
			{
				// If the object does not implement VellaNix.IPhone, the cast throws, the catch
				// absorbs it and ocx stays null. Every later member access then throws
				// InvalidActiveXStateException instead of failing inside COM.
				ocx = (VellaNix.IPhone)this.GetOcx(); 
			} 
			catch( Exception )
			{
			}
		}

		// OnSpeakerVolumeChangeEventHandler OnSpeakerVolumeChange
		internal void RaiseOnOnSpeakerVolumeChange(object sender, _IPhoneEvents_OnSpeakerVolumeChangeEvent e)
		{
			// With no subscriber the event field is null and nothing happens. Otherwise every
			// subscribed handler runs in subscription order on the calling thread, receiving
			// sender and e unchanged.
			if (OnSpeakerVolumeChange != null)
				OnSpeakerVolumeChange(sender, e);
		}
		// OnMicrophoneVolumeChangeEventHandler OnMicrophoneVolumeChange
		internal void RaiseOnOnMicrophoneVolumeChange(object sender, _IPhoneEvents_OnMicrophoneVolumeChangeEvent e)
		{
			// A handler that throws stops the handlers after it, and the exception propagates back
			// to whoever called this raise method.
			if (OnMicrophoneVolumeChange != null)
				OnMicrophoneVolumeChange(sender, e);
		}
		// OnSpeakerLevelChangedEventHandler OnSpeakerLevelChanged
		internal void RaiseOnOnSpeakerLevelChanged(object sender, _IPhoneEvents_OnSpeakerLevelChangedEvent e)
		{
			if (OnSpeakerLevelChanged != null)
				OnSpeakerLevelChanged(sender, e);
		}
		// OnMicrophoneLevelChangedEventHandler OnMicrophoneLevelChanged
		internal void RaiseOnOnMicrophoneLevelChanged(object sender, _IPhoneEvents_OnMicrophoneLevelChangedEvent e)
		{
			// The event-argument object is passed by reference, so each handler sees any change an
			// earlier handler made to it.
			if (OnMicrophoneLevelChanged != null)
				OnMicrophoneLevelChanged(sender, e);
		}
		// OnIncomingCallEventHandler OnIncomingCall
		internal void RaiseOnOnIncomingCall(object sender, _IPhoneEvents_OnIncomingCallEvent e)
		{
			// sender is forwarded as received, so handlers see whatever the caller passed rather
			// than a value chosen here.
			if (OnIncomingCall != null)
				OnIncomingCall(sender, e);
		}
		// OnAccountStatusEventHandler OnAccountStatus
		internal void RaiseOnOnAccountStatus(object sender, _IPhoneEvents_OnAccountStatusEvent e)
		{
			if (OnAccountStatus != null)
				OnAccountStatus(sender, e);
		}
		// OnCallStatusEventHandler OnCallStatus
		internal void RaiseOnOnCallStatus(object sender, _IPhoneEvents_OnCallStatusEvent e)
		{
			// This adds nothing to the event: no filtering, no thread marshalling and no state
			// change in the wrapper.
			if (OnCallStatus != null)
				OnCallStatus(sender, e);
		}
		// OnNetworkStatusEventHandler OnNetworkStatus
		internal void RaiseOnOnNetworkStatus(object sender, _IPhoneEvents_OnNetworkStatusEvent e)
		{
			if (OnNetworkStatus != null)
				OnNetworkStatus(sender, e);
		}
		// OnAdornSipMessageEventHandler OnAdornSipMessage
		internal void RaiseOnOnAdornSipMessage(object sender, _IPhoneEvents_OnAdornSipMessageEvent e)
		{
			// Handlers attached to OnAdornSipMessage get the control's event object directly; the
			// wrapper neither reads nor alters it.
			if (OnAdornSipMessage != null)
				OnAdornSipMessage(sender, e);
		}
		// OnIncomingInstantMessageSessionEventHandler OnIncomingInstantMessageSession
		internal void RaiseOnOnIncomingInstantMessageSession(object sender, _IPhoneEvents_OnIncomingInstantMessageSessionEvent e)
		{
			if (OnIncomingInstantMessageSession != null)
				OnIncomingInstantMessageSession(sender, e);
		}
		// OnInstantMessageSessionStatusEventHandler OnInstantMessageSessionStatus
		internal void RaiseOnOnInstantMessageSessionStatus(object sender, _IPhoneEvents_OnInstantMessageSessionStatusEvent e)
		{
			if (OnInstantMessageSessionStatus != null)
				OnInstantMessageSessionStatus(sender, e);
		}
		// OnContactListStatusEventHandler OnContactListStatus
		internal void RaiseOnOnContactListStatus(object sender, _IPhoneEvents_OnContactListStatusEvent e)
		{
			if (OnContactListStatus != null)
				OnContactListStatus(sender, e);
		}
		// OnNewPresenceSubscriptionRequestEventHandler OnNewPresenceSubscriptionRequest
		internal void RaiseOnOnNewPresenceSubscriptionRequest(object sender, _IPhoneEvents_OnNewPresenceSubscriptionRequestEvent e)
		{
			if (OnNewPresenceSubscriptionRequest != null)
				OnNewPresenceSubscriptionRequest(sender, e);
		}
		// OnCallDisconnectedEventHandler OnCallDisconnected
		internal void RaiseOnOnCallDisconnected(object sender, _IPhoneEvents_OnCallDisconnectedEvent e)
		{
			// Subscribing or unsubscribing during a raise does not affect the delegate being
			// invoked, because delegates are immutable.
			if (OnCallDisconnected != null)
				OnCallDisconnected(sender, e);
		}
		// OnRequestToChangeCallOptionsEventHandler OnRequestToChangeCallOptions
		internal void RaiseOnOnRequestToChangeCallOptions(object sender, _IPhoneEvents_OnRequestToChangeCallOptionsEvent e)
		{
			if (OnRequestToChangeCallOptions != null)
				OnRequestToChangeCallOptions(sender, e);
		}
		// OnBuddyPresenceChangedEventHandler OnBuddyPresenceChanged
		internal void RaiseOnOnBuddyPresenceChanged(object sender, _IPhoneEvents_OnBuddyPresenceChangedEvent e)
		{
			if (OnBuddyPresenceChanged != null)
				OnBuddyPresenceChanged(sender, e);
		}
		// OnBuddyListStatusEventHandler OnBuddyListStatus
		internal void RaiseOnOnBuddyListStatus(object sender, _IPhoneEvents_OnBuddyListStatusEvent e)
		{
			if (OnBuddyListStatus != null)
				OnBuddyListStatus(sender, e);
		}
		// OnPrivacyRuleStatusEventHandler OnPrivacyRuleStatus
		internal void RaiseOnOnPrivacyRuleStatus(object sender, _IPhoneEvents_OnPrivacyRuleStatusEvent e)
		{
			if (OnPrivacyRuleStatus != null)
				OnPrivacyRuleStatus(sender, e);
		}
		// OnCategoryAddedEventHandler OnCategoryAdded
		internal void RaiseOnOnCategoryAdded(object sender, _IPhoneEvents_OnCategoryAddedEvent e)
		{
			if (OnCategoryAdded != null)
				OnCategoryAdded(sender, e);
		}
		// OnCategoryRemovedEventHandler OnCategoryRemoved
		internal void RaiseOnOnCategoryRemoved(object sender, _IPhoneEvents_OnCategoryRemovedEvent e)
		{
			if (OnCategoryRemoved != null)
				OnCategoryRemoved(sender, e);
		}
		// OnCategoryRenamedEventHandler OnCategoryRenamed
		internal void RaiseOnOnCategoryRenamed(object sender, _IPhoneEvents_OnCategoryRenamedEvent e)
		{
			if (OnCategoryRenamed != null)
				OnCategoryRenamed(sender, e);
		}
		// OnMessageWaitingNotificationEventHandler OnMessageWaitingNotification
		internal void RaiseOnOnMessageWaitingNotification(object sender, _IPhoneEvents_OnMessageWaitingNotificationEvent e)
		{
			if (OnMessageWaitingNotification != null)
				OnMessageWaitingNotification(sender, e);
		}
		// OnMessageWaitingSubscriptionErrorEventHandler OnMessageWaitingSubscriptionError
		internal void RaiseOnOnMessageWaitingSubscriptionError(object sender, _IPhoneEvents_OnMessageWaitingSubscriptionErrorEvent e)
		{
			if (OnMessageWaitingSubscriptionError != null)
				OnMessageWaitingSubscriptionError(sender, e);
		}
		// EventHandler OnReadyToDial
		internal void RaiseOnOnReadyToDial(object sender, System.EventArgs e)
		{
			// EventHandler-typed events carry plain System.EventArgs, so handlers of
			// OnReadyToDial, OnDialingTimedOut, OnPhoneStarted and OnAutoConfigCompleted get no
			// data beyond the signal itself.
			if (OnReadyToDial != null)
				OnReadyToDial(sender, e);
		}
		// EventHandler OnDialingTimedOut
		internal void RaiseOnOnDialingTimedOut(object sender, System.EventArgs e)
		{
			if (OnDialingTimedOut != null)
				OnDialingTimedOut(sender, e);
		}
		// OnTransferRequestEventHandler OnTransferRequest
		internal void RaiseOnOnTransferRequest(object sender, _IPhoneEvents_OnTransferRequestEvent e)
		{
			if (OnTransferRequest != null)
				OnTransferRequest(sender, e);
		}
		// OnTransferAcceptedEventHandler OnTransferAccepted
		internal void RaiseOnOnTransferAccepted(object sender, _IPhoneEvents_OnTransferAcceptedEvent e)
		{
			if (OnTransferAccepted != null)
				OnTransferAccepted(sender, e);
		}
		// OnProvisioningResultEventHandler OnProvisioningResult
		internal void RaiseOnOnProvisioningResult(object sender, _IPhoneEvents_OnProvisioningResultEvent e)
		{
			// A provisioning result from the control surfaces only here; the Provisioner property
			// just hands out the object.
			if (OnProvisioningResult != null)
				OnProvisioningResult(sender, e);
		}
		// OnInstantMessageReceivedEventHandler OnInstantMessageReceived
		internal void RaiseOnOnInstantMessageReceived(object sender, _IPhoneEvents_OnInstantMessageReceivedEvent e)
		{
			if (OnInstantMessageReceived != null)
				OnInstantMessageReceived(sender, e);
		}
		// OnInstantMessageChatStatusEventHandler OnInstantMessageChatStatus
		internal void RaiseOnOnInstantMessageChatStatus(object sender, _IPhoneEvents_OnInstantMessageChatStatusEvent e)
		{
			if (OnInstantMessageChatStatus != null)
				OnInstantMessageChatStatus(sender, e);
		}
		// OnInstantMessageSessionClosedEventHandler OnInstantMessageSessionClosed
		internal void RaiseOnOnInstantMessageSessionClosed(object sender, _IPhoneEvents_OnInstantMessageSessionClosedEvent e)
		{
			if (OnInstantMessageSessionClosed != null)
				OnInstantMessageSessionClosed(sender, e);
		}
		// OnInstantMessageSendStatusEventHandler OnInstantMessageSendStatus
		internal void RaiseOnOnInstantMessageSendStatus(object sender, _IPhoneEvents_OnInstantMessageSendStatusEvent e)
		{
			if (OnInstantMessageSendStatus != null)
				OnInstantMessageSendStatus(sender, e);
		}
		// EventHandler OnPhoneStarted
		internal void RaiseOnOnPhoneStarted(object sender, System.EventArgs e)
		{
			// Same plain-EventArgs shape as OnReadyToDial; the wrapper records nothing when the
			// control reports it has started.
			if (OnPhoneStarted != null)
				OnPhoneStarted(sender, e);
		}
		// OnDhcpOptionsResultEventHandler OnDhcpOptionsResult
		internal void RaiseOnOnDhcpOptionsResult(object sender, _IPhoneEvents_OnDhcpOptionsResultEvent e)
		{
			if (OnDhcpOptionsResult != null)
				OnDhcpOptionsResult(sender, e);
		}
		// EventHandler OnAutoConfigCompleted
		internal void RaiseOnOnAutoConfigCompleted(object sender, System.EventArgs e)
		{
			if (OnAutoConfigCompleted != null)
				OnAutoConfigCompleted(sender, e);
		}
		// OnLicenseStateEventHandler OnLicenseState
		internal void RaiseOnOnLicenseState(object sender, _IPhoneEvents_OnLicenseStateEvent e)
		{
			// Last of the raise methods; like the rest, it is internal, so code outside this
			// assembly can subscribe to OnLicenseState but cannot raise it.
			if (OnLicenseState != null)
				OnLicenseState(sender, e);
		}
	}
}
