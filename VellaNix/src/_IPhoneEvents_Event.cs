/*
 * The .NET event face of the phone engine's _IPhoneEvents source interface, in the shape the type
 * library importer gives it: the event interface, the delegates of the events whose delegates were
 * not among the pieces, and the rest of the event provider, whose events are served by its add_
 * and remove_ methods.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(_IPhoneEvents), typeof(_IPhoneEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IPhoneEvents_Event
    {
        event _IPhoneEvents_OnSpeakerVolumeChangeEventHandler OnSpeakerVolumeChange;
        event _IPhoneEvents_OnMicrophoneVolumeChangeEventHandler OnMicrophoneVolumeChange;
        event _IPhoneEvents_OnSpeakerLevelChangedEventHandler OnSpeakerLevelChanged;
        event _IPhoneEvents_OnMicrophoneLevelChangedEventHandler OnMicrophoneLevelChanged;
        event _IPhoneEvents_OnIncomingCallEventHandler OnIncomingCall;
        event _IPhoneEvents_OnAccountStatusEventHandler OnAccountStatus;
        event _IPhoneEvents_OnCallStatusEventHandler OnCallStatus;
        event _IPhoneEvents_OnNetworkStatusEventHandler OnNetworkStatus;
        event _IPhoneEvents_OnAdornSipMessageEventHandler OnAdornSipMessage;
        event _IPhoneEvents_OnIncomingInstantMessageSessionEventHandler OnIncomingInstantMessageSession;
        event _IPhoneEvents_OnInstantMessageSessionStatusEventHandler OnInstantMessageSessionStatus;
        event _IPhoneEvents_OnContactListStatusEventHandler OnContactListStatus;
        event _IPhoneEvents_OnNewPresenceSubscriptionRequestEventHandler OnNewPresenceSubscriptionRequest;
        event _IPhoneEvents_OnCallDisconnectedEventHandler OnCallDisconnected;
        event _IPhoneEvents_OnRequestToChangeCallOptionsEventHandler OnRequestToChangeCallOptions;
        event _IPhoneEvents_OnBuddyPresenceChangedEventHandler OnBuddyPresenceChanged;
        event _IPhoneEvents_OnBuddyListStatusEventHandler OnBuddyListStatus;
        event _IPhoneEvents_OnPrivacyRuleStatusEventHandler OnPrivacyRuleStatus;
        event _IPhoneEvents_OnCategoryAddedEventHandler OnCategoryAdded;
        event _IPhoneEvents_OnCategoryRemovedEventHandler OnCategoryRemoved;
        event _IPhoneEvents_OnCategoryRenamedEventHandler OnCategoryRenamed;
        event _IPhoneEvents_OnMessageWaitingNotificationEventHandler OnMessageWaitingNotification;
        event _IPhoneEvents_OnMessageWaitingSubscriptionErrorEventHandler OnMessageWaitingSubscriptionError;
        event _IPhoneEvents_OnReadyToDialEventHandler OnReadyToDial;
        event _IPhoneEvents_OnDialingTimedOutEventHandler OnDialingTimedOut;
        event _IPhoneEvents_OnTransferRequestEventHandler OnTransferRequest;
        event _IPhoneEvents_OnTransferAcceptedEventHandler OnTransferAccepted;
        event _IPhoneEvents_OnProvisioningResultEventHandler OnProvisioningResult;
        event _IPhoneEvents_OnInstantMessageReceivedEventHandler OnInstantMessageReceived;
        event _IPhoneEvents_OnInstantMessageChatStatusEventHandler OnInstantMessageChatStatus;
        event _IPhoneEvents_OnInstantMessageSessionClosedEventHandler OnInstantMessageSessionClosed;
        event _IPhoneEvents_OnInstantMessageSendStatusEventHandler OnInstantMessageSendStatus;
        event _IPhoneEvents_OnPhoneStartedEventHandler OnPhoneStarted;
        event _IPhoneEvents_OnDhcpOptionsResultEventHandler OnDhcpOptionsResult;
        event _IPhoneEvents_OnAutoConfigCompletedEventHandler OnAutoConfigCompleted;
        event _IPhoneEvents_OnLicenseStateEventHandler OnLicenseState;
    }

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnSpeakerVolumeChangeEventHandler([In()] int Volume);

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnSpeakerLevelChangedEventHandler([In()] int Level);

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnNewPresenceSubscriptionRequestEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IBuddy Buddy, [In()] [MarshalAs(UnmanagedType.Interface)] IBuddyManager BuddyManager, [In()] bool Exists, [In()] [MarshalAs(UnmanagedType.Interface)] ISubscriptionRequest Value);

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnRequestToChangeCallOptionsEventHandler([In()] EConnectivityMode AudioMode, [In()] EConnectivityMode VideoMode, [In()] [Out()] ref bool Accept);

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnPrivacyRuleStatusEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] PrivacyRuleList Rules, [In()] EPrivacyListStatus Status);

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnReadyToDialEventHandler();

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnTransferRequestEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call, [In()] [MarshalAs(UnmanagedType.Interface)] ITransferRequest transfer, [In()] [Out()] ref bool Accept);

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnTransferAcceptedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call);

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnProvisioningResultEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IProvisioningResult result);

    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnPhoneStartedEventHandler();


    internal sealed partial class _IPhoneEvents_EventProvider
    {
        event _IPhoneEvents_OnSpeakerVolumeChangeEventHandler _IPhoneEvents_Event.OnSpeakerVolumeChange { add { add_OnSpeakerVolumeChange(value); } remove { remove_OnSpeakerVolumeChange(value); } }
        event _IPhoneEvents_OnMicrophoneVolumeChangeEventHandler _IPhoneEvents_Event.OnMicrophoneVolumeChange { add { add_OnMicrophoneVolumeChange(value); } remove { remove_OnMicrophoneVolumeChange(value); } }
        event _IPhoneEvents_OnSpeakerLevelChangedEventHandler _IPhoneEvents_Event.OnSpeakerLevelChanged { add { add_OnSpeakerLevelChanged(value); } remove { remove_OnSpeakerLevelChanged(value); } }
        event _IPhoneEvents_OnMicrophoneLevelChangedEventHandler _IPhoneEvents_Event.OnMicrophoneLevelChanged { add { add_OnMicrophoneLevelChanged(value); } remove { remove_OnMicrophoneLevelChanged(value); } }
        event _IPhoneEvents_OnIncomingCallEventHandler _IPhoneEvents_Event.OnIncomingCall { add { add_OnIncomingCall(value); } remove { remove_OnIncomingCall(value); } }
        event _IPhoneEvents_OnAccountStatusEventHandler _IPhoneEvents_Event.OnAccountStatus { add { add_OnAccountStatus(value); } remove { remove_OnAccountStatus(value); } }
        event _IPhoneEvents_OnCallStatusEventHandler _IPhoneEvents_Event.OnCallStatus { add { add_OnCallStatus(value); } remove { remove_OnCallStatus(value); } }
        event _IPhoneEvents_OnNetworkStatusEventHandler _IPhoneEvents_Event.OnNetworkStatus { add { add_OnNetworkStatus(value); } remove { remove_OnNetworkStatus(value); } }
        event _IPhoneEvents_OnAdornSipMessageEventHandler _IPhoneEvents_Event.OnAdornSipMessage { add { add_OnAdornSipMessage(value); } remove { remove_OnAdornSipMessage(value); } }
        event _IPhoneEvents_OnIncomingInstantMessageSessionEventHandler _IPhoneEvents_Event.OnIncomingInstantMessageSession { add { add_OnIncomingInstantMessageSession(value); } remove { remove_OnIncomingInstantMessageSession(value); } }
        event _IPhoneEvents_OnInstantMessageSessionStatusEventHandler _IPhoneEvents_Event.OnInstantMessageSessionStatus { add { add_OnInstantMessageSessionStatus(value); } remove { remove_OnInstantMessageSessionStatus(value); } }
        event _IPhoneEvents_OnContactListStatusEventHandler _IPhoneEvents_Event.OnContactListStatus { add { add_OnContactListStatus(value); } remove { remove_OnContactListStatus(value); } }
        event _IPhoneEvents_OnNewPresenceSubscriptionRequestEventHandler _IPhoneEvents_Event.OnNewPresenceSubscriptionRequest { add { add_OnNewPresenceSubscriptionRequest(value); } remove { remove_OnNewPresenceSubscriptionRequest(value); } }
        event _IPhoneEvents_OnCallDisconnectedEventHandler _IPhoneEvents_Event.OnCallDisconnected { add { add_OnCallDisconnected(value); } remove { remove_OnCallDisconnected(value); } }
        event _IPhoneEvents_OnRequestToChangeCallOptionsEventHandler _IPhoneEvents_Event.OnRequestToChangeCallOptions { add { add_OnRequestToChangeCallOptions(value); } remove { remove_OnRequestToChangeCallOptions(value); } }
        event _IPhoneEvents_OnBuddyPresenceChangedEventHandler _IPhoneEvents_Event.OnBuddyPresenceChanged { add { add_OnBuddyPresenceChanged(value); } remove { remove_OnBuddyPresenceChanged(value); } }
        event _IPhoneEvents_OnBuddyListStatusEventHandler _IPhoneEvents_Event.OnBuddyListStatus { add { add_OnBuddyListStatus(value); } remove { remove_OnBuddyListStatus(value); } }
        event _IPhoneEvents_OnPrivacyRuleStatusEventHandler _IPhoneEvents_Event.OnPrivacyRuleStatus { add { add_OnPrivacyRuleStatus(value); } remove { remove_OnPrivacyRuleStatus(value); } }
        event _IPhoneEvents_OnCategoryAddedEventHandler _IPhoneEvents_Event.OnCategoryAdded { add { add_OnCategoryAdded(value); } remove { remove_OnCategoryAdded(value); } }
        event _IPhoneEvents_OnCategoryRemovedEventHandler _IPhoneEvents_Event.OnCategoryRemoved { add { add_OnCategoryRemoved(value); } remove { remove_OnCategoryRemoved(value); } }
        event _IPhoneEvents_OnCategoryRenamedEventHandler _IPhoneEvents_Event.OnCategoryRenamed { add { add_OnCategoryRenamed(value); } remove { remove_OnCategoryRenamed(value); } }
        event _IPhoneEvents_OnMessageWaitingNotificationEventHandler _IPhoneEvents_Event.OnMessageWaitingNotification { add { add_OnMessageWaitingNotification(value); } remove { remove_OnMessageWaitingNotification(value); } }
        event _IPhoneEvents_OnMessageWaitingSubscriptionErrorEventHandler _IPhoneEvents_Event.OnMessageWaitingSubscriptionError { add { add_OnMessageWaitingSubscriptionError(value); } remove { remove_OnMessageWaitingSubscriptionError(value); } }
        event _IPhoneEvents_OnReadyToDialEventHandler _IPhoneEvents_Event.OnReadyToDial { add { add_OnReadyToDial(value); } remove { remove_OnReadyToDial(value); } }
        event _IPhoneEvents_OnDialingTimedOutEventHandler _IPhoneEvents_Event.OnDialingTimedOut { add { add_OnDialingTimedOut(value); } remove { remove_OnDialingTimedOut(value); } }
        event _IPhoneEvents_OnTransferRequestEventHandler _IPhoneEvents_Event.OnTransferRequest { add { add_OnTransferRequest(value); } remove { remove_OnTransferRequest(value); } }
        event _IPhoneEvents_OnTransferAcceptedEventHandler _IPhoneEvents_Event.OnTransferAccepted { add { add_OnTransferAccepted(value); } remove { remove_OnTransferAccepted(value); } }
        event _IPhoneEvents_OnProvisioningResultEventHandler _IPhoneEvents_Event.OnProvisioningResult { add { add_OnProvisioningResult(value); } remove { remove_OnProvisioningResult(value); } }
        event _IPhoneEvents_OnInstantMessageReceivedEventHandler _IPhoneEvents_Event.OnInstantMessageReceived { add { add_OnInstantMessageReceived(value); } remove { remove_OnInstantMessageReceived(value); } }
        event _IPhoneEvents_OnInstantMessageChatStatusEventHandler _IPhoneEvents_Event.OnInstantMessageChatStatus { add { add_OnInstantMessageChatStatus(value); } remove { remove_OnInstantMessageChatStatus(value); } }
        event _IPhoneEvents_OnInstantMessageSessionClosedEventHandler _IPhoneEvents_Event.OnInstantMessageSessionClosed { add { add_OnInstantMessageSessionClosed(value); } remove { remove_OnInstantMessageSessionClosed(value); } }
        event _IPhoneEvents_OnInstantMessageSendStatusEventHandler _IPhoneEvents_Event.OnInstantMessageSendStatus { add { add_OnInstantMessageSendStatus(value); } remove { remove_OnInstantMessageSendStatus(value); } }
        event _IPhoneEvents_OnPhoneStartedEventHandler _IPhoneEvents_Event.OnPhoneStarted { add { add_OnPhoneStarted(value); } remove { remove_OnPhoneStarted(value); } }
        event _IPhoneEvents_OnDhcpOptionsResultEventHandler _IPhoneEvents_Event.OnDhcpOptionsResult { add { add_OnDhcpOptionsResult(value); } remove { remove_OnDhcpOptionsResult(value); } }
        event _IPhoneEvents_OnAutoConfigCompletedEventHandler _IPhoneEvents_Event.OnAutoConfigCompleted { add { add_OnAutoConfigCompleted(value); } remove { remove_OnAutoConfigCompleted(value); } }
        event _IPhoneEvents_OnLicenseStateEventHandler _IPhoneEvents_Event.OnLicenseState { add { add_OnLicenseState(value); } remove { remove_OnLicenseState(value); } }

        // The importer's cleanup, run by Dispose: every sink still advised is unadvised and the
        // connection point released. C# keeps object.Finalize from being called, so this one hides it.
        private void Finalize()
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint != null)
                {
                    foreach (_IPhoneEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
