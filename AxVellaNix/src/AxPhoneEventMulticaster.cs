/*
 * Receives the component's phone notifications through the _IPhoneEvents interface and forwards
 * each one to its owning AxPhone. Every callback builds an argument object from its parameters, or
 * a plain EventArgs when it has none, then calls the matching RaiseOnOn method with the owner as
 * both target and sender. Two callbacks, the transfer request and the call-option change request,
 * take a ref accept flag. They copy the flag into the argument object, raise the event, then write
 * the object's accept field back, which lets handlers answer the component. Beyond the owner
 * reference the instance keeps no state, so callbacks do not depend on each other or on their
 * order.
 */
using System;
using System.Runtime.InteropServices;
using VellaNix;

namespace AxVellaNix
{
    /// <summary>
    /// Handles the conversion of incoming events to SDK events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxPhoneEventMulticaster : _IPhoneEvents
    {
        /// <summary>
        /// Set once by the constructor and used by every callback both as the object to raise on
        /// and as the sender. If it is null, the first callback throws NullReferenceException
        /// instead of raising anything.
        /// </summary>
        private AxPhone parent;

        /// <summary>
        /// Takes the AxPhone that will raise the events; the reference is stored, not checked, so
        /// the caller must pass a live owner.
        /// </summary>
        public AxPhoneEventMulticaster(AxPhone parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The volume integer is forwarded without range checks or scaling, so handlers see exactly
        /// what the component reported.
        /// </summary>
        public virtual void OnSpeakerVolumeChange(int volume)
        {
            _IPhoneEvents_OnSpeakerVolumeChangeEvent e = new _IPhoneEvents_OnSpeakerVolumeChangeEvent(volume);
            this.parent.RaiseOnOnSpeakerVolumeChange(parent, e);
        }

        public virtual void OnMicrophoneVolumeChange(int volume)
        {
            _IPhoneEvents_OnMicrophoneVolumeChangeEvent e = new _IPhoneEvents_OnMicrophoneVolumeChangeEvent(volume);
            this.parent.RaiseOnOnMicrophoneVolumeChange(parent, e);
        }

        /// <summary>
        /// Follows the same pattern as the volume callbacks: the level value passes through
        /// unchanged, and a new argument object is built for each notification.
        /// </summary>
        public virtual void OnSpeakerLevelChanged(int level)
        {
            _IPhoneEvents_OnSpeakerLevelChangedEvent e = new _IPhoneEvents_OnSpeakerLevelChangedEvent(level);
            this.parent.RaiseOnOnSpeakerLevelChanged(parent, e);
        }

        public virtual void OnMicrophoneLevelChanged(int level)
        {
            _IPhoneEvents_OnMicrophoneLevelChangedEvent e = new _IPhoneEvents_OnMicrophoneLevelChangedEvent(level);
            this.parent.RaiseOnOnMicrophoneLevelChanged(parent, e);
        }

        /// <summary>
        /// The call and SIP signal are forwarded as given. Nothing is kept after the raise returns,
        /// so handlers that need the call later must hold their own reference.
        /// </summary>
        public virtual void OnIncomingCall(ICall call, ISipSignal sip)
        {
            _IPhoneEvents_OnIncomingCallEvent e = new _IPhoneEvents_OnIncomingCallEvent(call, sip);
            this.parent.RaiseOnOnIncomingCall(parent, e);
        }

        /// <summary>
        /// The SIP response code and reason are passed through untouched; no check relates them to
        /// the status value.
        /// </summary>
        public virtual void OnAccountStatus(IAccount account, EAccountStatus status, int sipResponseCode, string sipResponseReason)
        {
            _IPhoneEvents_OnAccountStatusEvent e = new _IPhoneEvents_OnAccountStatusEvent(account, status, sipResponseCode, sipResponseReason);
            this.parent.RaiseOnOnAccountStatus(parent, e);
        }

        public virtual void OnCallStatus(ICall call, ECallStatus status)
        {
            _IPhoneEvents_OnCallStatusEvent e = new _IPhoneEvents_OnCallStatusEvent(call, status);
            this.parent.RaiseOnOnCallStatus(parent, e);
        }

        public virtual void OnNetworkStatus(ENetworkStatus status)
        {
            _IPhoneEvents_OnNetworkStatusEvent e = new _IPhoneEvents_OnNetworkStatusEvent(status);
            this.parent.RaiseOnOnNetworkStatus(parent, e);
        }

        /// <summary>
        /// Handlers receive the same sipMessage reference the component passed, not a copy, so any
        /// changes they make act on that object.
        /// </summary>
        public virtual void OnAdornSipMessage(ISipMessage sipMessage, ESipMessageType sipMessageType)
        {
            _IPhoneEvents_OnAdornSipMessageEvent e = new _IPhoneEvents_OnAdornSipMessageEvent(sipMessage, sipMessageType);
            this.parent.RaiseOnOnAdornSipMessage(parent, e);
        }

        public virtual void OnIncomingInstantMessageSession(IInstantMessageSession instantMessageSession)
        {
            _IPhoneEvents_OnIncomingInstantMessageSessionEvent e = new _IPhoneEvents_OnIncomingInstantMessageSessionEvent(instantMessageSession);
            this.parent.RaiseOnOnIncomingInstantMessageSession(parent, e);
        }

        public virtual void OnInstantMessageSessionStatus(IInstantMessageSession instantMessageSession, InstantMessage instantMessage, EInstantMessageSessionStatus status)
        {
            _IPhoneEvents_OnInstantMessageSessionStatusEvent e = new _IPhoneEvents_OnInstantMessageSessionStatusEvent(instantMessageSession, instantMessage, status);
            this.parent.RaiseOnOnInstantMessageSessionStatus(parent, e);
        }

        public virtual void OnContactListStatus(ContactList contacts, EContactListStatus status)
        {
            _IPhoneEvents_OnContactListStatusEvent e = new _IPhoneEvents_OnContactListStatusEvent(contacts, status);
            this.parent.RaiseOnOnContactListStatus(parent, e);
        }

        public virtual void OnNewPresenceSubscriptionRequest(IBuddy buddy, IBuddyManager buddyManager, bool exists, ISubscriptionRequest value)
        {
            _IPhoneEvents_OnNewPresenceSubscriptionRequestEvent e = new _IPhoneEvents_OnNewPresenceSubscriptionRequestEvent(buddy, buddyManager, exists, value);
            this.parent.RaiseOnOnNewPresenceSubscriptionRequest(parent, e);
        }

        public virtual void OnCallDisconnected(ICall call, EDisconnectReason reason, ISipSignal sip)
        {
            _IPhoneEvents_OnCallDisconnectedEvent e = new _IPhoneEvents_OnCallDisconnectedEvent(call, reason, sip);
            this.parent.RaiseOnOnCallDisconnected(parent, e);
        }

        /// <summary>
        /// Lets handlers answer a call-option change request through the ref accept flag. The flag
        /// goes out in the argument object and comes back after the raise.
        /// </summary>
        public virtual void OnRequestToChangeCallOptions(EConnectivityMode audioMode, EConnectivityMode videoMode, [Optional] ref bool accept)
        {
            // The object starts with the component's incoming accept value, so handlers that leave
            // it alone return the default unchanged.
            _IPhoneEvents_OnRequestToChangeCallOptionsEvent e = new _IPhoneEvents_OnRequestToChangeCallOptionsEvent(audioMode, videoMode, accept);
            this.parent.RaiseOnOnRequestToChangeCallOptions(parent, e);
            // Must follow the raise call; placed earlier, a handler's answer would be lost.
            // Example: the component passes false, a handler sets e.accept to true during the
            // raise, and this line makes accept true for the component.
            accept = e.accept;
        }

        public virtual void OnBuddyPresenceChanged(IPresenceList presences, IBuddy buddy, IBuddyManager buddyManager)
        {
            _IPhoneEvents_OnBuddyPresenceChangedEvent e = new _IPhoneEvents_OnBuddyPresenceChangedEvent(presences, buddy, buddyManager);
            this.parent.RaiseOnOnBuddyPresenceChanged(parent, e);
        }

        public virtual void OnBuddyListStatus(BuddyList buddies, EBuddyListStatus status)
        {
            _IPhoneEvents_OnBuddyListStatusEvent e = new _IPhoneEvents_OnBuddyListStatusEvent(buddies, status);
            this.parent.RaiseOnOnBuddyListStatus(parent, e);
        }

        public virtual void OnPrivacyRuleStatus(PrivacyRuleList rules, EPrivacyListStatus status)
        {
            _IPhoneEvents_OnPrivacyRuleStatusEvent e = new _IPhoneEvents_OnPrivacyRuleStatusEvent(rules, status);
            this.parent.RaiseOnOnPrivacyRuleStatus(parent, e);
        }

        public virtual void OnCategoryAdded(StringList names)
        {
            _IPhoneEvents_OnCategoryAddedEvent e = new _IPhoneEvents_OnCategoryAddedEvent(names);
            this.parent.RaiseOnOnCategoryAdded(parent, e);
        }

        public virtual void OnCategoryRemoved(string name)
        {
            _IPhoneEvents_OnCategoryRemovedEvent e = new _IPhoneEvents_OnCategoryRemovedEvent(name);
            this.parent.RaiseOnOnCategoryRemoved(parent, e);
        }

        public virtual void OnCategoryRenamed(string oldName, string newName)
        {
            _IPhoneEvents_OnCategoryRenamedEvent e = new _IPhoneEvents_OnCategoryRenamedEvent(oldName, newName);
            this.parent.RaiseOnOnCategoryRenamed(parent, e);
        }

        public virtual void OnMessageWaitingNotification(IAccount account, bool hasMessages, IMWIList wMIs)
        {
            _IPhoneEvents_OnMessageWaitingNotificationEvent e = new _IPhoneEvents_OnMessageWaitingNotificationEvent(account, hasMessages, wMIs);
            this.parent.RaiseOnOnMessageWaitingNotification(parent, e);
        }

        public virtual void OnMessageWaitingSubscriptionError(IAccount account, EMWIError error)
        {
            _IPhoneEvents_OnMessageWaitingSubscriptionErrorEvent e = new _IPhoneEvents_OnMessageWaitingSubscriptionErrorEvent(account, error);
            this.parent.RaiseOnOnMessageWaitingSubscriptionError(parent, e);
        }

        /// <summary>
        /// Notifications with no parameters raise a fresh empty EventArgs instead of a typed
        /// argument object; the same holds for dialing timeout, phone started and auto-config
        /// completed.
        /// </summary>
        public virtual void OnReadyToDial()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnReadyToDial(parent, e);
        }

        public virtual void OnDialingTimedOut()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnDialingTimedOut(parent, e);
        }

        /// <summary>
        /// Uses the same round trip as the call-option request: accept goes into the argument
        /// object, handlers may change it, and the result is written back.
        /// </summary>
        public virtual void OnTransferRequest(ICall call, ITransferRequest transfer, [Optional] ref bool accept)
        {
            _IPhoneEvents_OnTransferRequestEvent e = new _IPhoneEvents_OnTransferRequestEvent(call, transfer, accept);
            this.parent.RaiseOnOnTransferRequest(parent, e);
            // Copying back after the raise is what returns the handlers' decision on the transfer.
            // With no handler changing it, the component's own value comes back.
            accept = e.accept;
        }

        public virtual void OnTransferAccepted(ICall call)
        {
            _IPhoneEvents_OnTransferAcceptedEvent e = new _IPhoneEvents_OnTransferAcceptedEvent(call);
            this.parent.RaiseOnOnTransferAccepted(parent, e);
        }

        public virtual void OnProvisioningResult(IProvisioningResult result)
        {
            _IPhoneEvents_OnProvisioningResultEvent e = new _IPhoneEvents_OnProvisioningResultEvent(result);
            this.parent.RaiseOnOnProvisioningResult(parent, e);
        }

        public virtual void OnInstantMessageReceived(IInstantMessageSession instantMessageSession, InstantMessage instantMessage)
        {
            _IPhoneEvents_OnInstantMessageReceivedEvent e = new _IPhoneEvents_OnInstantMessageReceivedEvent(instantMessageSession, instantMessage);
            this.parent.RaiseOnOnInstantMessageReceived(parent, e);
        }

        public virtual void OnInstantMessageChatStatus(IInstantMessageSession instantMessageSession, EComposingMessageState status)
        {
            _IPhoneEvents_OnInstantMessageChatStatusEvent e = new _IPhoneEvents_OnInstantMessageChatStatusEvent(instantMessageSession, status);
            this.parent.RaiseOnOnInstantMessageChatStatus(parent, e);
        }

        public virtual void OnInstantMessageSessionClosed(IInstantMessageSession instantMessageSession, EInstantMessageSessionCloseReason reason)
        {
            _IPhoneEvents_OnInstantMessageSessionClosedEvent e = new _IPhoneEvents_OnInstantMessageSessionClosedEvent(instantMessageSession, reason);
            this.parent.RaiseOnOnInstantMessageSessionClosed(parent, e);
        }

        public virtual void OnInstantMessageSendStatus(IInstantMessageToken token, EInstantMessageStatus status, int percentage)
        {
            _IPhoneEvents_OnInstantMessageSendStatusEvent e = new _IPhoneEvents_OnInstantMessageSendStatusEvent(token, status, percentage);
            this.parent.RaiseOnOnInstantMessageSendStatus(parent, e);
        }

        public virtual void OnPhoneStarted()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnPhoneStarted(parent, e);
        }

        public virtual void OnDhcpOptionsResult(IDhcpOptionsResult result)
        {
            _IPhoneEvents_OnDhcpOptionsResultEvent e = new _IPhoneEvents_OnDhcpOptionsResultEvent(result);
            this.parent.RaiseOnOnDhcpOptionsResult(parent, e);
        }

        public virtual void OnAutoConfigCompleted()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnAutoConfigCompleted(parent, e);
        }

        /// <summary>
        /// The license state object is forwarded as given, inside a new argument object, to the
        /// owner's license event.
        /// </summary>
        public virtual void OnLicenseState(ILicenseStateEvent state)
        {
            _IPhoneEvents_OnLicenseStateEvent e = new _IPhoneEvents_OnLicenseStateEvent(state);
            this.parent.RaiseOnOnLicenseState(parent, e);
        }
    }
}
