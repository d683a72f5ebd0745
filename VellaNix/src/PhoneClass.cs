/*
 * The rest of the creatable PhoneClass: the properties of IPhone and the events of
 * _IPhoneEvents_Event, all served by the engine.
 */
namespace VellaNix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class PhoneClass
    {
        [DispId(3)]
        public virtual extern ISettings Settings { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        public virtual extern IAccountList Accounts { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        public virtual extern ICallList Calls { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)]
        public virtual extern ISoundClipList SoundClips { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(8)]
        public virtual extern IDeviceConfiguration DeviceConfiguration { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(9)]
        public virtual extern ISpeaker Speaker { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(10)]
        public virtual extern IMicrophone Microphone { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        public virtual extern ISpeaker Ringer { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(12)]
        public virtual extern VideoControl LocalVideo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(13)]
        public virtual extern VideoControl RemoteVideo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(17)]
        public virtual extern string UserAgent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(18)]
        public virtual extern IContactManager ContactManager { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(19)]
        public virtual extern IInstantMessageSessionList InstantMessageSessions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(19)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(22)]
        public virtual extern IDialPlanSession DialPlanSession { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(22)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(23)]
        public virtual extern bool IsSpeakerPhoneMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)] get; }
        [DispId(27)]
        public virtual extern ILogger Logger { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(27)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(28)]
        public virtual extern IProvisioner Provisioner { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(28)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(29)]
        public virtual extern IDhcpOptions DhcpOptions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(29)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(31)]
        public virtual extern IAudioCodecList AudioCodecs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(32)]
        public virtual extern IVideoCodecList VideoCodecs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        public virtual extern event _IPhoneEvents_OnSpeakerVolumeChangeEventHandler OnSpeakerVolumeChange;
        public virtual extern event _IPhoneEvents_OnMicrophoneVolumeChangeEventHandler OnMicrophoneVolumeChange;
        public virtual extern event _IPhoneEvents_OnSpeakerLevelChangedEventHandler OnSpeakerLevelChanged;
        public virtual extern event _IPhoneEvents_OnMicrophoneLevelChangedEventHandler OnMicrophoneLevelChanged;
        public virtual extern event _IPhoneEvents_OnIncomingCallEventHandler OnIncomingCall;
        public virtual extern event _IPhoneEvents_OnAccountStatusEventHandler OnAccountStatus;
        public virtual extern event _IPhoneEvents_OnCallStatusEventHandler OnCallStatus;
        public virtual extern event _IPhoneEvents_OnNetworkStatusEventHandler OnNetworkStatus;
        public virtual extern event _IPhoneEvents_OnAdornSipMessageEventHandler OnAdornSipMessage;
        public virtual extern event _IPhoneEvents_OnIncomingInstantMessageSessionEventHandler OnIncomingInstantMessageSession;
        public virtual extern event _IPhoneEvents_OnInstantMessageSessionStatusEventHandler OnInstantMessageSessionStatus;
        public virtual extern event _IPhoneEvents_OnContactListStatusEventHandler OnContactListStatus;
        public virtual extern event _IPhoneEvents_OnNewPresenceSubscriptionRequestEventHandler OnNewPresenceSubscriptionRequest;
        public virtual extern event _IPhoneEvents_OnCallDisconnectedEventHandler OnCallDisconnected;
        public virtual extern event _IPhoneEvents_OnRequestToChangeCallOptionsEventHandler OnRequestToChangeCallOptions;
        public virtual extern event _IPhoneEvents_OnBuddyPresenceChangedEventHandler OnBuddyPresenceChanged;
        public virtual extern event _IPhoneEvents_OnBuddyListStatusEventHandler OnBuddyListStatus;
        public virtual extern event _IPhoneEvents_OnPrivacyRuleStatusEventHandler OnPrivacyRuleStatus;
        public virtual extern event _IPhoneEvents_OnCategoryAddedEventHandler OnCategoryAdded;
        public virtual extern event _IPhoneEvents_OnCategoryRemovedEventHandler OnCategoryRemoved;
        public virtual extern event _IPhoneEvents_OnCategoryRenamedEventHandler OnCategoryRenamed;
        public virtual extern event _IPhoneEvents_OnMessageWaitingNotificationEventHandler OnMessageWaitingNotification;
        public virtual extern event _IPhoneEvents_OnMessageWaitingSubscriptionErrorEventHandler OnMessageWaitingSubscriptionError;
        public virtual extern event _IPhoneEvents_OnReadyToDialEventHandler OnReadyToDial;
        public virtual extern event _IPhoneEvents_OnDialingTimedOutEventHandler OnDialingTimedOut;
        public virtual extern event _IPhoneEvents_OnTransferRequestEventHandler OnTransferRequest;
        public virtual extern event _IPhoneEvents_OnTransferAcceptedEventHandler OnTransferAccepted;
        public virtual extern event _IPhoneEvents_OnProvisioningResultEventHandler OnProvisioningResult;
        public virtual extern event _IPhoneEvents_OnInstantMessageReceivedEventHandler OnInstantMessageReceived;
        public virtual extern event _IPhoneEvents_OnInstantMessageChatStatusEventHandler OnInstantMessageChatStatus;
        public virtual extern event _IPhoneEvents_OnInstantMessageSessionClosedEventHandler OnInstantMessageSessionClosed;
        public virtual extern event _IPhoneEvents_OnInstantMessageSendStatusEventHandler OnInstantMessageSendStatus;
        public virtual extern event _IPhoneEvents_OnPhoneStartedEventHandler OnPhoneStarted;
        public virtual extern event _IPhoneEvents_OnDhcpOptionsResultEventHandler OnDhcpOptionsResult;
        public virtual extern event _IPhoneEvents_OnAutoConfigCompletedEventHandler OnAutoConfigCompleted;
        public virtual extern event _IPhoneEvents_OnLicenseStateEventHandler OnLicenseState;
    }
}
