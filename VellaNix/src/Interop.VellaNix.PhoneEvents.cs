/*
 * Declares the managed side of a COM phone component. It has three creatable COM classes whose
 * members have no managed body and are forwarded by the runtime to the native object, and the
 * dispatch interface the native phone object uses to raise events. It also has .NET delegate types
 * that copy those event signatures. No state is kept in managed code: commands go out through the
 * class members, and results and notifications come back as event calls carrying interface
 * pointers to the sender's COM objects. The collection classes expose their items through a COM
 * enumerator, so they can be walked with foreach.
 */
namespace VellaNix {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The abstract base class for the PrivacyRuleList class. Instantiate PrivacyRuleList, not PrivacyRuleListClass.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9A0C38BB-39DC-46A5-83B1-A7643583847C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class PrivacyRuleListClass : IPrivacyRuleList, PrivacyRuleList, System.Collections.IEnumerable {
        /// <summary>
        /// InternalCall means the runtime hands this call straight to the COM object under dispatch
        /// id 2. The rule travels as an interface pointer, so the COM side receives the caller's
        /// rule object itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Insert([In()] [MarshalAs(UnmanagedType.Interface)] IPrivacyRule Value);
        /// <summary>
        /// Dispatch id 3. What happens on a rule that is not in the list, or on null, is decided by
        /// the COM object, since this declaration has no body.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Remove([In()] [MarshalAs(UnmanagedType.Interface)] IPrivacyRule Value);
        #pragma warning disable 109, 114
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(0x0400)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        [DispId(-4)]
        public virtual new extern System.Collections.IEnumerator GetEnumerator();
        #pragma warning restore 109, 114
    }

    /// <summary>
    /// The abstract base class for the StringList class. Instantiate StringList, not StringListClass.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F9666B60-8730-4102-A191-4CD46D1E817A")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class StringListClass : IStringList, StringList, System.Collections.IEnumerable {
        /// <summary>
        /// The .NET string is marshaled to a BSTR and forwarded under dispatch id 2. Whether
        /// duplicates or null are accepted is left to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Add([In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// Reuses dispatch id 3, the same id Remove has on the rule list. Dispatch ids only need to
        /// be unique within one interface, so the two do not collide.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Clear();
        #pragma warning disable 109, 114
        /// <summary>
        /// Same enumerator pattern as the rule list: id -4 plus the marshaler turn the COM
        /// enumeration into a .NET IEnumerator. Items come back typed as object, so callers cast
        /// them to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(0x0400)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        [DispId(-4)]
        public virtual new extern System.Collections.IEnumerator GetEnumerator();
        #pragma warning restore 109, 114
    }
    
    /// <summary>
    /// The abstract base class for the VideoControl class. Instantiate VideoControl, not VideoControlClass.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("296848AC-AF43-44F2-80AC-1D7D56315B48")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class VideoControlClass : IVideoControl, VideoControl {
        /// <summary>
        /// Width, height and frame rate go across as plain 32-bit integers under dispatch id 1.
        /// Nothing on the managed side checks their range, so any limits are the COM object's to
        /// enforce.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Play([In()] int Width, [In()] int Height, [In()] int FrameRate);
        /// <summary>
        /// Takes no arguments and forwards under dispatch id 2. Whether calling it when nothing is
        /// playing is allowed is up to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Stop();
        /// <summary>
        /// Read-only, since only a getter is declared. InternalCall sits on the accessor rather
        /// than the property because the accessor is the method that forwards to dispatch id 3.
        /// </summary>
        [DispId(3)]
        public virtual extern bool Active { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get; }
    }
    
    /// <summary>
    /// EventSet interface for Object 'Phone'
    /// </summary>
    [TypeLibType(((short)(0x1000)))]
    [Guid("98D26BB0-375B-4AA7-97BF-70C5E2C13345")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _IPhoneEvents {
        /// <summary>
        /// Events arrive through IDispatch, so the sender picks each handler by these dispatch ids,
        /// not by name or declaration order. Changing an id stops delivery of that event even if
        /// the name stays the same. Volume and level values are plain integers, and no range is
        /// stated here.
        /// </summary>
        [DispId(1)]
        void OnSpeakerVolumeChange([In()] int Volume);
        [DispId(2)]
        void OnMicrophoneVolumeChange([In()] int Volume);
        [DispId(3)]
        void OnSpeakerLevelChanged([In()] int Level);
        [DispId(4)]
        void OnMicrophoneLevelChanged([In()] int Level);
        /// <summary>
        /// The call and the SIP signal arrive as interface pointers to the sender's own COM
        /// objects, not as copied data.
        /// </summary>
        [DispId(5)]
        void OnIncomingCall([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call, [In()] [MarshalAs(UnmanagedType.Interface)] ISipSignal Sip);
        /// <summary>
        /// Besides the status enum, the sender passes the SIP response code and reason text. The
        /// reason is marshaled from a BSTR into a .NET string.
        /// </summary>
        [DispId(6)]
        void OnAccountStatus([In()] [MarshalAs(UnmanagedType.Interface)] IAccount Account, [In()] EAccountStatus Status, [In()] int SipResponseCode, [In()] [MarshalAs(UnmanagedType.BStr)] string SipResponseReason);
        [DispId(7)]
        void OnCallStatus([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call, [In()] ECallStatus Status);
        [DispId(8)]
        void OnNetworkStatus([In()] ENetworkStatus Status);
        [DispId(9)]
        void OnAdornSipMessage([In()] [MarshalAs(UnmanagedType.Interface)] ISipMessage SipMessage, [In()] ESipMessageType SipMessageType);
        [DispId(10)]
        void OnIncomingInstantMessageSession([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession);
        [DispId(11)]
        void OnInstantMessageSessionStatus([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession, [In()] [MarshalAs(UnmanagedType.Interface)] InstantMessage InstantMessage, [In()] EInstantMessageSessionStatus Status);
        /// <summary>
        /// ContactList is typed by its class interface rather than an I-prefixed interface, as are
        /// BuddyList, PrivacyRuleList, StringList and InstantMessage elsewhere here. All of them
        /// are still marshaled as interface pointers.
        /// </summary>
        [DispId(12)]
        void OnContactListStatus([In()] [MarshalAs(UnmanagedType.Interface)] ContactList Contacts, [In()] EContactListStatus Status);
        [DispId(13)]
        void OnNewPresenceSubscriptionRequest([In()] [MarshalAs(UnmanagedType.Interface)] IBuddy Buddy, [In()] [MarshalAs(UnmanagedType.Interface)] IBuddyManager BuddyManager, [In()] bool Exists, [In()] [MarshalAs(UnmanagedType.Interface)] ISubscriptionRequest Value);
        [DispId(14)]
        void OnCallDisconnected([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call, [In()] EDisconnectReason Reason, [In()] [MarshalAs(UnmanagedType.Interface)] ISipSignal Sip);
        /// <summary>
        /// Accept is in/out, so whatever the handler leaves in it is copied back to the sender when
        /// the handler returns. The declared default of true only applies to a caller that omits
        /// the argument.
        /// </summary>
        [DispId(15)]
        void OnRequestToChangeCallOptions([In()] EConnectivityMode AudioMode, [In()] EConnectivityMode VideoMode, [In()] [Out()] [Optional()] [DefaultParameterValue(true)] ref bool Accept);
        [DispId(16)]
        void OnBuddyPresenceChanged([In()] [MarshalAs(UnmanagedType.Interface)] IPresenceList Presences, [In()] [MarshalAs(UnmanagedType.Interface)] IBuddy Buddy, [In()] [MarshalAs(UnmanagedType.Interface)] IBuddyManager BuddyManager);
        [DispId(17)]
        void OnBuddyListStatus([In()] [MarshalAs(UnmanagedType.Interface)] BuddyList Buddies, [In()] EBuddyListStatus Status);
        [DispId(18)]
        void OnPrivacyRuleStatus([In()] [MarshalAs(UnmanagedType.Interface)] PrivacyRuleList Rules, [In()] EPrivacyListStatus Status);
        [DispId(19)]
        void OnCategoryAdded([In()] [MarshalAs(UnmanagedType.Interface)] StringList Names);
        [DispId(20)]
        void OnCategoryRemoved([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(21)]
        void OnCategoryRenamed([In()] [MarshalAs(UnmanagedType.BStr)] string OldName, [In()] [MarshalAs(UnmanagedType.BStr)] string NewName);
        /// <summary>
        /// The flag and the list are separate arguments, and nothing in this declaration ties one
        /// to the other.
        /// </summary>
        [DispId(22)]
        void OnMessageWaitingNotification([In()] [MarshalAs(UnmanagedType.Interface)] IAccount Account, [In()] bool hasMessages, [In()] [MarshalAs(UnmanagedType.Interface)] IMWIList WMIs);
        [DispId(23)]
        void OnMessageWaitingSubscriptionError([In()] [MarshalAs(UnmanagedType.Interface)] IAccount Account, [In()] EMWIError error);
        /// <summary>
        /// This event, OnDialingTimedOut, OnPhoneStarted and OnAutoConfigCompleted carry no
        /// arguments, so only their dispatch ids tell them apart.
        /// </summary>
        [DispId(24)]
        void OnReadyToDial();
        [DispId(25)]
        void OnDialingTimedOut();
        /// <summary>
        /// As with OnRequestToChangeCallOptions, the handler answers through the in/out Accept
        /// argument rather than a return value, with a declared default of true.
        /// </summary>
        [DispId(26)]
        void OnTransferRequest([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call, [In()] [MarshalAs(UnmanagedType.Interface)] ITransferRequest transfer, [In()] [Out()] [Optional()] [DefaultParameterValue(true)] ref bool Accept);
        [DispId(27)]
        void OnTransferAccepted([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call);
        [DispId(28)]
        void OnProvisioningResult([In()] [MarshalAs(UnmanagedType.Interface)] IProvisioningResult result);
        [DispId(29)]
        void OnInstantMessageReceived([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession, [In()] [MarshalAs(UnmanagedType.Interface)] InstantMessage InstantMessage);
        [DispId(30)]
        void OnInstantMessageChatStatus([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession, [In()] EComposingMessageState Status);
        [DispId(31)]
        void OnInstantMessageSessionClosed([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession, [In()] EInstantMessageSessionCloseReason Reason);
        /// <summary>
        /// The percentage travels as a plain integer next to the status, and no range is enforced
        /// here.
        /// </summary>
        [DispId(32)]
        void OnInstantMessageSendStatus([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageToken Token, [In()] EInstantMessageStatus Status, [In()] int Percentage);
        [DispId(33)]
        void OnPhoneStarted();
        [DispId(34)]
        void OnDhcpOptionsResult([In()] [MarshalAs(UnmanagedType.Interface)] IDhcpOptionsResult result);
        [DispId(35)]
        void OnAutoConfigCompleted();
        /// <summary>
        /// The last event, id 36. The license state arrives as a single interface pointer.
        /// </summary>
        [DispId(36)]
        void OnLicenseState([In()] [MarshalAs(UnmanagedType.Interface)] ILicenseStateEvent State);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of any type library exported to COM. Each one
    /// copies the parameter list and marshaling attributes of the event method with the same name,
    /// so a handler written for one fits the other.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnMicrophoneVolumeChangeEventHandler([In()] int Volume);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnMicrophoneLevelChangedEventHandler([In()] int Level);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnIncomingCallEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call, [In()] [MarshalAs(UnmanagedType.Interface)] ISipSignal Sip);
    
    /// <summary>
    /// Keeps all four arguments of OnAccountStatus, including the SIP response code and reason, so
    /// a handler sees everything the event carried.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnAccountStatusEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IAccount Account, [In()] EAccountStatus Status, [In()] int SipResponseCode, [In()] [MarshalAs(UnmanagedType.BStr)] string SipResponseReason);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnCallStatusEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call, [In()] ECallStatus Status);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnNetworkStatusEventHandler([In()] ENetworkStatus Status);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnAdornSipMessageEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] ISipMessage SipMessage, [In()] ESipMessageType SipMessageType);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnIncomingInstantMessageSessionEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnInstantMessageSessionStatusEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession, [In()] [MarshalAs(UnmanagedType.Interface)] InstantMessage InstantMessage, [In()] EInstantMessageSessionStatus Status);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnContactListStatusEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] ContactList Contacts, [In()] EContactListStatus Status);
    
    /// <summary>
    /// Same argument order as OnCallDisconnected: call, reason, then SIP signal.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnCallDisconnectedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] ICall Call, [In()] EDisconnectReason Reason, [In()] [MarshalAs(UnmanagedType.Interface)] ISipSignal Sip);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnBuddyPresenceChangedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IPresenceList Presences, [In()] [MarshalAs(UnmanagedType.Interface)] IBuddy Buddy, [In()] [MarshalAs(UnmanagedType.Interface)] IBuddyManager BuddyManager);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnBuddyListStatusEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] BuddyList Buddies, [In()] EBuddyListStatus Status);
    
    /// <summary>
    /// Category additions report names as a StringList, which can hold several names in one event.
    /// Removal and rename pass plain strings.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnCategoryAddedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] StringList Names);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnCategoryRemovedEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
    
    /// <summary>
    /// Old name first, then new name, matching the order in OnCategoryRenamed.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnCategoryRenamedEventHandler([In()] [MarshalAs(UnmanagedType.BStr)] string OldName, [In()] [MarshalAs(UnmanagedType.BStr)] string NewName);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnMessageWaitingNotificationEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IAccount Account, [In()] bool hasMessages, [In()] [MarshalAs(UnmanagedType.Interface)] IMWIList WMIs);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnMessageWaitingSubscriptionErrorEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IAccount Account, [In()] EMWIError error);
    
    /// <summary>
    /// Has no parameters, matching OnDialingTimedOut, which carries no data.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnDialingTimedOutEventHandler();
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnInstantMessageReceivedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession, [In()] [MarshalAs(UnmanagedType.Interface)] InstantMessage InstantMessage);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnInstantMessageChatStatusEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession, [In()] EComposingMessageState Status);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnInstantMessageSessionClosedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageSession InstantMessageSession, [In()] EInstantMessageSessionCloseReason Reason);
    
    /// <summary>
    /// Token, status and percentage in the same order as OnInstantMessageSendStatus.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnInstantMessageSendStatusEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IInstantMessageToken Token, [In()] EInstantMessageStatus Status, [In()] int Percentage);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnDhcpOptionsResultEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IDhcpOptionsResult result);
    
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnAutoConfigCompletedEventHandler();
    
    /// <summary>
    /// Takes the single license-state interface pointer passed by the id 36 event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPhoneEvents_OnLicenseStateEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] ILicenseStateEvent State);
}
