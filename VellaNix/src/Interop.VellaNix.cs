/*
 * Receives the callbacks of the _IPhoneEvents interface and hands each one on to a .NET delegate.
 * Each interface method checks its own public delegate field. When that field is set, the method
 * invokes it with the same arguments in the same order. When the field is null, the call returns
 * without doing anything. The delegate fields are the only state, with one field for each
 * callback, so a handler must be assigned to the matching field before the event arrives. The
 * constructor clears every field and m_dwCookie, and two callbacks carry a ref bool through which
 * the handler's answer goes back to the caller.
 */
namespace VellaNix {
    
    
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface for this type,
    /// so COM clients reach the object only through the interfaces it implements, here
    /// _IPhoneEvents. FHidden marks the type as hidden in the type library, so type library
    /// browsers do not list it.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IPhoneEvents_SinkHelper : _IPhoneEvents {
        
        /// <summary>
        /// Each m_...Delegate field holds the handler for the callback with the matching name, and
        /// null means that callback is dropped. These are public fields, not events, so any code
        /// holding the instance can assign, replace or clear a handler. A plain assignment discards
        /// handlers already attached, while += combines delegates so that all of them run in order
        /// on each callback.
        /// </summary>
        public _IPhoneEvents_OnSpeakerVolumeChangeEventHandler m_OnSpeakerVolumeChangeDelegate;
        
        public _IPhoneEvents_OnMicrophoneVolumeChangeEventHandler m_OnMicrophoneVolumeChangeDelegate;

        public _IPhoneEvents_OnSpeakerLevelChangedEventHandler m_OnSpeakerLevelChangedDelegate;

        public _IPhoneEvents_OnMicrophoneLevelChangedEventHandler m_OnMicrophoneLevelChangedDelegate;
        
        public _IPhoneEvents_OnIncomingCallEventHandler m_OnIncomingCallDelegate;
        
        public _IPhoneEvents_OnAccountStatusEventHandler m_OnAccountStatusDelegate;
        
        public _IPhoneEvents_OnCallStatusEventHandler m_OnCallStatusDelegate;
        
        public _IPhoneEvents_OnNetworkStatusEventHandler m_OnNetworkStatusDelegate;
        
        public _IPhoneEvents_OnAdornSipMessageEventHandler m_OnAdornSipMessageDelegate;
        
        public _IPhoneEvents_OnIncomingInstantMessageSessionEventHandler m_OnIncomingInstantMessageSessionDelegate;

        public _IPhoneEvents_OnInstantMessageSessionStatusEventHandler m_OnInstantMessageSessionStatusDelegate;
        
        public _IPhoneEvents_OnContactListStatusEventHandler m_OnContactListStatusDelegate;
        
        public _IPhoneEvents_OnNewPresenceSubscriptionRequestEventHandler m_OnNewPresenceSubscriptionRequestDelegate;
        
        public _IPhoneEvents_OnCallDisconnectedEventHandler m_OnCallDisconnectedDelegate;
        
        public _IPhoneEvents_OnRequestToChangeCallOptionsEventHandler m_OnRequestToChangeCallOptionsDelegate;
        
        public _IPhoneEvents_OnBuddyPresenceChangedEventHandler m_OnBuddyPresenceChangedDelegate;
        
        public _IPhoneEvents_OnBuddyListStatusEventHandler m_OnBuddyListStatusDelegate;
        
        public _IPhoneEvents_OnPrivacyRuleStatusEventHandler m_OnPrivacyRuleStatusDelegate;
        
        public _IPhoneEvents_OnCategoryAddedEventHandler m_OnCategoryAddedDelegate;
        
        public _IPhoneEvents_OnCategoryRemovedEventHandler m_OnCategoryRemovedDelegate;
        
        public _IPhoneEvents_OnCategoryRenamedEventHandler m_OnCategoryRenamedDelegate;
        
        public _IPhoneEvents_OnMessageWaitingNotificationEventHandler m_OnMessageWaitingNotificationDelegate;

        public _IPhoneEvents_OnMessageWaitingSubscriptionErrorEventHandler m_OnMessageWaitingSubscriptionErrorDelegate;
        
        public _IPhoneEvents_OnReadyToDialEventHandler m_OnReadyToDialDelegate;
        
        public _IPhoneEvents_OnDialingTimedOutEventHandler m_OnDialingTimedOutDelegate;
        
        public _IPhoneEvents_OnTransferRequestEventHandler m_OnTransferRequestDelegate;
        
        public _IPhoneEvents_OnTransferAcceptedEventHandler m_OnTransferAcceptedDelegate;
        
        public _IPhoneEvents_OnProvisioningResultEventHandler m_OnProvisioningResultDelegate;
        
        public _IPhoneEvents_OnInstantMessageReceivedEventHandler m_OnInstantMessageReceivedDelegate;
        
        public _IPhoneEvents_OnInstantMessageChatStatusEventHandler m_OnInstantMessageChatStatusDelegate;
        
        public _IPhoneEvents_OnInstantMessageSessionClosedEventHandler m_OnInstantMessageSessionClosedDelegate;
        
        public _IPhoneEvents_OnInstantMessageSendStatusEventHandler m_OnInstantMessageSendStatusDelegate;
        
        public _IPhoneEvents_OnPhoneStartedEventHandler m_OnPhoneStartedDelegate;
        
        public _IPhoneEvents_OnDhcpOptionsResultEventHandler m_OnDhcpOptionsResultDelegate;
        
        public _IPhoneEvents_OnAutoConfigCompletedEventHandler m_OnAutoConfigCompletedDelegate;
        
        public _IPhoneEvents_OnLicenseStateEventHandler m_OnLicenseStateDelegate;
        
        /// <summary>
        /// The constructor sets m_dwCookie to 0, and no other member of this class reads or writes
        /// it. Any other value it holds is therefore stored from outside this class.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the volume exactly as received, with no clamping or range check, so a value
        /// such as -5 or 1000 reaches the handler as it is. An exception thrown by the handler is
        /// not caught here and propagates out to whoever raised the callback.
        /// </summary>
        public void OnSpeakerVolumeChange(int volume) {
            if ((this.m_OnSpeakerVolumeChangeDelegate != null)) {
                this.m_OnSpeakerVolumeChangeDelegate(volume);
                return;
            }
        }
        
        /// <summary>
        /// Uses its own field, separate from the speaker field, so a handler attached for speaker
        /// volume does not receive microphone volume changes, and the reverse also holds.
        /// </summary>
        public void OnMicrophoneVolumeChange(int volume) {
            if ((this.m_OnMicrophoneVolumeChangeDelegate != null)) {
                this.m_OnMicrophoneVolumeChangeDelegate(volume);
                return;
            }
        }

        /// <summary>
        /// Level changes have fields separate from the volume fields above. A handler for
        /// OnSpeakerVolumeChange therefore sees none of these calls unless it is also assigned
        /// here.
        /// </summary>
        public void OnSpeakerLevelChanged(int level) {
            if ((this.m_OnSpeakerLevelChangedDelegate != null)) {
                this.m_OnSpeakerLevelChangedDelegate(level);
                return;
            }
        }

        public void OnMicrophoneLevelChanged(int level) {
            if ((this.m_OnMicrophoneLevelChangedDelegate != null)) {
                this.m_OnMicrophoneLevelChangedDelegate(level);
                return;
            }
        }
        
        /// <summary>
        /// Both references are passed straight through without a null check. A null call or signal
        /// from the caller reaches the handler as null.
        /// </summary>
        public void OnIncomingCall(ICall call, ISipSignal signal) {
            if ((this.m_OnIncomingCallDelegate != null)) {
                this.m_OnIncomingCallDelegate(call, signal);
                return;
            }
        }
        
        /// <summary>
        /// All four arguments are forwarded in order. The reason string is not inspected, so an
        /// empty or null reason arrives at the handler unchanged.
        /// </summary>
        public void OnAccountStatus(IAccount account, EAccountStatus status, int statusCode, string reason) {
            if ((this.m_OnAccountStatusDelegate != null)) {
                this.m_OnAccountStatusDelegate(account, status, statusCode, reason);
                return;
            }
        }
        
        public void OnCallStatus(ICall call, ECallStatus status) {
            if ((this.m_OnCallStatusDelegate != null)) {
                this.m_OnCallStatusDelegate(call, status);
                return;
            }
        }
        
        public void OnNetworkStatus(ENetworkStatus status) {
            if ((this.m_OnNetworkStatusDelegate != null)) {
                this.m_OnNetworkStatusDelegate(status);
                return;
            }
        }
        
        public void OnAdornSipMessage(ISipMessage message, ESipMessageType messageType) {
            if ((this.m_OnAdornSipMessageDelegate != null)) {
                this.m_OnAdornSipMessageDelegate(message, messageType);
                return;
            }
        }
        
        public void OnIncomingInstantMessageSession(IInstantMessageSession session) {
            if ((this.m_OnIncomingInstantMessageSessionDelegate != null)) {
                this.m_OnIncomingInstantMessageSessionDelegate(session);
                return;
            }
        }

        /// <summary>
        /// The session, message and status are handed over together in one invocation. A handler
        /// that needs all three does not have to correlate separate callbacks.
        /// </summary>
        public void OnInstantMessageSessionStatus(IInstantMessageSession session, InstantMessage message, EInstantMessageSessionStatus status) {
            if ((this.m_OnInstantMessageSessionStatusDelegate != null)) {
                this.m_OnInstantMessageSessionStatusDelegate(session, message, status);
                return;
            }
        }
        
        public void OnContactListStatus(ContactList contactList, EContactListStatus status) {
            if ((this.m_OnContactListStatusDelegate != null)) {
                this.m_OnContactListStatusDelegate(contactList, status);
                return;
            }
        }
        
        /// <summary>
        /// The bool argument is forwarded without interpretation. Any meaning it carries is decided
        /// between the caller and the handler.
        /// </summary>
        public void OnNewPresenceSubscriptionRequest(IBuddy buddy, IBuddyManager buddyManager, bool flag, ISubscriptionRequest request) {
            if ((this.m_OnNewPresenceSubscriptionRequestDelegate != null)) {
                this.m_OnNewPresenceSubscriptionRequestDelegate(buddy, buddyManager, flag, request);
                return;
            }
        }
        
        public void OnCallDisconnected(ICall call, EDisconnectReason reason, ISipSignal signal) {
            if ((this.m_OnCallDisconnectedDelegate != null)) {
                this.m_OnCallDisconnectedDelegate(call, reason, signal);
                return;
            }
        }
        
        /// <summary>
        /// Because allow is passed by ref, whatever the handler assigns is written back into the
        /// caller's variable. With no handler attached, allow keeps the value the caller passed in:
        /// if the caller passes true and the field is null, the caller still sees true. With
        /// several combined handlers, each one sees the value left by the previous one and the last
        /// write wins. For example, if A sets false and then B sets true, the caller receives true.
        /// </summary>
        public void OnRequestToChangeCallOptions(EConnectivityMode currentMode, EConnectivityMode newMode, ref bool allow) {
            if ((this.m_OnRequestToChangeCallOptionsDelegate != null)) {
                this.m_OnRequestToChangeCallOptionsDelegate(currentMode, newMode, ref allow);
                return;
            }
        }
        
        public void OnBuddyPresenceChanged(IPresenceList presenceList, IBuddy buddy, IBuddyManager buddyManager) {
            if ((this.m_OnBuddyPresenceChangedDelegate != null)) {
                this.m_OnBuddyPresenceChangedDelegate(presenceList, buddy, buddyManager);
                return;
            }
        }
        
        public void OnBuddyListStatus(BuddyList buddyList, EBuddyListStatus status) {
            if ((this.m_OnBuddyListStatusDelegate != null)) {
                this.m_OnBuddyListStatusDelegate(buddyList, status);
                return;
            }
        }
        
        public void OnPrivacyRuleStatus(PrivacyRuleList ruleList, EPrivacyListStatus status) {
            if ((this.m_OnPrivacyRuleStatusDelegate != null)) {
                this.m_OnPrivacyRuleStatusDelegate(ruleList, status);
                return;
            }
        }
        
        /// <summary>
        /// The whole StringList is forwarded in one call, not one call per category. An empty list
        /// still reaches the handler.
        /// </summary>
        public void OnCategoryAdded(StringList categories) {
            if ((this.m_OnCategoryAddedDelegate != null)) {
                this.m_OnCategoryAddedDelegate(categories);
                return;
            }
        }
        
        public void OnCategoryRemoved(string category) {
            if ((this.m_OnCategoryRemovedDelegate != null)) {
                this.m_OnCategoryRemovedDelegate(category);
                return;
            }
        }
        
        /// <summary>
        /// The old and new names are forwarded as two separate strings in that order, and nothing
        /// here checks that they differ.
        /// </summary>
        public void OnCategoryRenamed(string oldName, string newName) {
            if ((this.m_OnCategoryRenamedDelegate != null)) {
                this.m_OnCategoryRenamedDelegate(oldName, newName);
                return;
            }
        }
        
        public void OnMessageWaitingNotification(IAccount account, bool messagesWaiting, IMWIList messageList) {
            if ((this.m_OnMessageWaitingNotificationDelegate != null)) {
                this.m_OnMessageWaitingNotificationDelegate(account, messagesWaiting, messageList);
                return;
            }
        }
        
        public void OnMessageWaitingSubscriptionError(IAccount account, EMWIError error) {
            if ((this.m_OnMessageWaitingSubscriptionErrorDelegate != null)) {
                this.m_OnMessageWaitingSubscriptionErrorDelegate(account, error);
                return;
            }
        }
        
        /// <summary>
        /// Carries no arguments, so the handler learns only that the callback fired. Any related
        /// state has to be read from elsewhere.
        /// </summary>
        public void OnReadyToDial() {
            if ((this.m_OnReadyToDialDelegate != null)) {
                this.m_OnReadyToDialDelegate();
                return;
            }
        }
        
        public void OnDialingTimedOut() {
            if ((this.m_OnDialingTimedOutDelegate != null)) {
                this.m_OnDialingTimedOutDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Works like OnRequestToChangeCallOptions: the handler's assignment to accept flows back
        /// to the caller through the ref parameter. When no handler is attached, accept is left
        /// exactly as the caller set it.
        /// </summary>
        public void OnTransferRequest(ICall call, ITransferRequest request, ref bool accept) {
            if ((this.m_OnTransferRequestDelegate != null)) {
                this.m_OnTransferRequestDelegate(call, request, ref accept);
                return;
            }
        }
        
        public void OnTransferAccepted(ICall call) {
            if ((this.m_OnTransferAcceptedDelegate != null)) {
                this.m_OnTransferAcceptedDelegate(call);
                return;
            }
        }
        
        public void OnProvisioningResult(IProvisioningResult result) {
            if ((this.m_OnProvisioningResultDelegate != null)) {
                this.m_OnProvisioningResultDelegate(result);
                return;
            }
        }
        
        public void OnInstantMessageReceived(IInstantMessageSession session, InstantMessage message) {
            if ((this.m_OnInstantMessageReceivedDelegate != null)) {
                this.m_OnInstantMessageReceivedDelegate(session, message);
                return;
            }
        }

        /// <summary>
        /// Forwards the session together with the composing state. Nothing is cached here, so a
        /// handler that needs the previous state must keep track of it itself.
        /// </summary>
        public void OnInstantMessageChatStatus(IInstantMessageSession session, EComposingMessageState state) {
            if ((this.m_OnInstantMessageChatStatusDelegate != null)) {
                this.m_OnInstantMessageChatStatusDelegate(session, state);
                return;
            }
        }
        
        public void OnInstantMessageSessionClosed(IInstantMessageSession session, EInstantMessageSessionCloseReason reason) {
            if ((this.m_OnInstantMessageSessionClosedDelegate != null)) {
                this.m_OnInstantMessageSessionClosedDelegate(session, reason);
                return;
            }
        }
        
        /// <summary>
        /// The numeric statusCode travels beside the enum status and is not checked against it.
        /// Both values reach the handler as received.
        /// </summary>
        public void OnInstantMessageSendStatus(IInstantMessageToken token, EInstantMessageStatus status, int statusCode) {
            if ((this.m_OnInstantMessageSendStatusDelegate != null)) {
                this.m_OnInstantMessageSendStatusDelegate(token, status, statusCode);
                return;
            }
        }
        
        public void OnPhoneStarted() {
            if ((this.m_OnPhoneStartedDelegate != null)) {
                this.m_OnPhoneStartedDelegate();
                return;
            }
        }
        
        public void OnDhcpOptionsResult(IDhcpOptionsResult result) {
            if ((this.m_OnDhcpOptionsResultDelegate != null)) {
                this.m_OnDhcpOptionsResultDelegate(result);
                return;
            }
        }
        
        /// <summary>
        /// Like OnReadyToDial and OnPhoneStarted, this passes no data, only the fact that the
        /// callback happened.
        /// </summary>
        public void OnAutoConfigCompleted() {
            if ((this.m_OnAutoConfigCompletedDelegate != null)) {
                this.m_OnAutoConfigCompletedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The license event object is forwarded unchanged, and the handler gets the same reference
        /// the caller supplied.
        /// </summary>
        public void OnLicenseState(ILicenseStateEvent licenseEvent) {
            if ((this.m_OnLicenseStateDelegate != null)) {
                this.m_OnLicenseStateDelegate(licenseEvent);
                return;
            }
        }
        
        /// <summary>
        /// Being internal, the constructor can only be called by code in the same assembly. The
        /// null and 0 assignments match the values the fields already hold when the object is
        /// created. A new sink therefore turns every callback into a no-op until handlers are
        /// assigned to its fields.
        /// </summary>
        internal _IPhoneEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnSpeakerVolumeChangeDelegate = null;
            this.m_OnMicrophoneVolumeChangeDelegate = null;
            this.m_OnSpeakerLevelChangedDelegate = null;
            this.m_OnMicrophoneLevelChangedDelegate = null;
            this.m_OnIncomingCallDelegate = null;
            this.m_OnAccountStatusDelegate = null;
            this.m_OnCallStatusDelegate = null;
            this.m_OnNetworkStatusDelegate = null;
            this.m_OnAdornSipMessageDelegate = null;
            this.m_OnIncomingInstantMessageSessionDelegate = null;
            this.m_OnInstantMessageSessionStatusDelegate = null;
            this.m_OnContactListStatusDelegate = null;
            this.m_OnNewPresenceSubscriptionRequestDelegate = null;
            this.m_OnCallDisconnectedDelegate = null;
            this.m_OnRequestToChangeCallOptionsDelegate = null;
            this.m_OnBuddyPresenceChangedDelegate = null;
            this.m_OnBuddyListStatusDelegate = null;
            this.m_OnPrivacyRuleStatusDelegate = null;
            this.m_OnCategoryAddedDelegate = null;
            this.m_OnCategoryRemovedDelegate = null;
            this.m_OnCategoryRenamedDelegate = null;
            this.m_OnMessageWaitingNotificationDelegate = null;
            this.m_OnMessageWaitingSubscriptionErrorDelegate = null;
            this.m_OnReadyToDialDelegate = null;
            this.m_OnDialingTimedOutDelegate = null;
            this.m_OnTransferRequestDelegate = null;
            this.m_OnTransferAcceptedDelegate = null;
            this.m_OnProvisioningResultDelegate = null;
            this.m_OnInstantMessageReceivedDelegate = null;
            this.m_OnInstantMessageChatStatusDelegate = null;
            this.m_OnInstantMessageSessionClosedDelegate = null;
            this.m_OnInstantMessageSendStatusDelegate = null;
            this.m_OnPhoneStartedDelegate = null;
            this.m_OnDhcpOptionsResultDelegate = null;
            this.m_OnAutoConfigCompletedDelegate = null;
            this.m_OnLicenseStateDelegate = null;
        }
    }
}
