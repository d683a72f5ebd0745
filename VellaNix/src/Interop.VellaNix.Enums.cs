/*
 * Declares the enum types and three COM collection classes used to talk to a native communications
 * engine through COM interop. The enums cover buddy and contact lists, presence, instant messages,
 * accounts, calls, privacy rules, licensing, network state, address and profile fields, sounds,
 * DTMF tones, activities and message-waiting data. Enum members cross the COM boundary as their
 * integers, so renumbering a member changes what the other side sees. The list classes are created
 * through their GUIDs, and their extern methods are carried out by the COM object. Their
 * enumerators are wrapped so that .NET code can run foreach over them.
 */
namespace VellaNix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Enum EBuddyListStatus
    /// </summary>
    [Guid("24B478A3-5AC1-4994-BF68-6EC2FCB21D62")]
    public enum EBuddyListStatus
    {
        /// <summary>
        /// The engine's values run 0 to 3, and the two later members continue at 4 and 5, so no two
        /// names share a number.
        /// </summary>
        EBLS_InitialLoad = 0,
        EBLS_Added = 1,
        EBLS_Updated = 2,
        EBLS_Deleted = 3,
        // Statuses the GUI names that the engine's list lacks.
        BLSTATUS_READY = 4,
        /// <summary>
        /// Because 5 follows BLSTATUS_READY at 4, checks of the form value &gt; EBLS_Deleted match
        /// both of the appended members.
        /// </summary>
        BLSTATUS_REFRESHED = 5,
    }

    /// <summary>
    /// Enum EContactListStatus
    /// </summary>
    [Guid("BEFC9D9F-0439-4869-BEF1-6508DC070C26")]
    public enum EContactListStatus
    {
        /// <summary>
        /// The numbers match EBuddyListStatus 0 to 3, so a cast carries the meaning across; for
        /// example, (EContactListStatus)EBuddyListStatus.EBLS_Added is ECLS_Added, since both are
        /// 1.
        /// </summary>
        ECLS_InitialLoad = 0,
        ECLS_Added = 1,
        ECLS_Updated = 2,
        ECLS_Deleted = 3,
    }

    /// <summary>
    /// Enum EPresenceStatus
    /// </summary>
    [Guid("C6E04D09-B293-45B2-ADE3-DB0F46417FEC")]
    public enum EPresenceStatus
    {
        /// <summary>
        /// EPS_Open is 0, so default(EPresenceStatus) and any field left unset read as open.
        /// </summary>
        EPS_Open = 0,
        EPS_Closed = 1,
    }

    /// <summary>
    /// Enum EComposingMessageState
    /// </summary>
    [Guid("C65EE5A0-E40A-4999-A502-9F6E293F25C1")]
    public enum EComposingMessageState
    {
        /// <summary>
        /// An unset value reads as ECMS_Active, because that member is 0.
        /// </summary>
        ECMS_Active = 0,
        ECMS_Composing = 1,
        ECMS_Paused = 2,
        ECMS_Idle = 3,
        ECMS_Gone = 4,
    }

    /// <summary>
    /// Enum EInstantMessageSessionStatus
    /// </summary>
    [Guid("874578AB-62BC-4ECB-B1B7-735DFFA4E606")]
    public enum EInstantMessageSessionStatus
    {
        EIMSS_IncomingMessage = 0,
        EIMSS_ComposingMessage = 1,
        EIMSS_SessionClosed = 2,
    }

    /// <summary>
    /// Enum EInstantMessageStatus
    /// </summary>
    [Guid("15B00626-3AD8-452B-9007-60EFF0D2ACBB")]
    public enum EInstantMessageStatus
    {
        /// <summary>
        /// The members from 0 to 5 are message states and 6 to 10 are failures, and a freshly
        /// defaulted value reads as EIMS_Sending.
        /// </summary>
        EIMS_Sending = 0,
        EIMS_Delivered = 1,
        EIMS_Displayed = 2,
        EIMS_StoredOffline = 3,
        EIMS_ClosedLocally = 4,
        EIMS_Cancelled = 5,
        EIMS_InvalidArgument = 6,
        EIMS_Error_SIP = 7,
        EIMS_Error_XMPP = 8,
        EIMS_Error_SDK = 9,
        EIMS_Error_HTTP = 10,
    }

    /// <summary>
    /// Enum EInstantMessageSessionCloseReason
    /// </summary>
    [Guid("29AA756D-988D-489C-A566-0C6A07D1C12A")]
    public enum EInstantMessageSessionCloseReason
    {
        EIMSCR_ClosedLocally = 0,
        EIMSCR_ClosedRemotely = 1,
        EIMSCR_SipError = 2,
        EIMSCR_SdkError = 3,
    }

    /// <summary>
    /// The numbers rise from ELL_None at 0 to ELL_MaxDetails at 6, so an ordered comparison between
    /// two levels compares their rank as listed here.
    /// </summary>
    [Guid("00ACBBD4-498D-4A37-9350-12F9C654EB75")]
    public enum ELogLevel
    {
        ELL_None = 0,
        ELL_Critical = 1,
        ELL_Error = 2,
        ELL_Warning = 3,
        ELL_Info = 4,
        ELL_Debug = 5,
        ELL_MaxDetails = 6,
    }

    [Guid("7C369861-38EA-4FF4-8E46-A7F4EF9429DF")]
    public enum ECommunicationType
    {
        /// <summary>
        /// ECT_Unspecified is 0, and that is what default(ECommunicationType) gives.
        /// </summary>
        ECT_Unspecified = 0,
        ECT_IM = 1,
        ECT_Phone = 2,
        ECT_SMS = 3,
    }

    [Guid("CB8FE914-9973-431F-9BB4-AB4A2122E03C")]
    public enum EAccountStatus
    {
        /// <summary>
        /// The default is EAS_None. Values 1 to 7 name progress states and 8 to 17 name failure
        /// outcomes.
        /// </summary>
        EAS_None = 0,
        EAS_Disabled = 1,
        EAS_PerformingNetworkDiscovery = 2,
        EAS_ConnectingToRelayServer = 3,
        EAS_ShuttingDown = 4,
        EAS_Registering = 5,
        EAS_Unregistering = 6,
        EAS_Ready = 7,
        EAS_Failed = 8,
        EAS_InvalidSettings = 9,
        EAS_ServerNotFound = 10,
        EAS_ServerNotAvailable = 11,
        EAS_ConnectionError = 12,
        EAS_AuthNotSupported = 13,
        EAS_TLSCert = 14,
        EAS_Credentials = 15,
        EAS_SipError = 16,
        EAS_SdkError = 17,
        // Statuses the GUI names that the engine's list lacks.
        ASTATUS_INVITING = 18,
        /// <summary>
        /// This member continues the numbering after ASTATUS_INVITING at 18, which itself follows
        /// EAS_SdkError at 17.
        /// </summary>
        ASTATUS_MEDIA_RESOURCES_UNAVAILABLE = 19,
    }

    [Guid("C5D4801F-6759-4843-8D58-B2B5474BB955")]
    public enum EConnectivityMode
    {
        /// <summary>
        /// ECM_None is 0 and is the default; the other four name the direction of media flow
        /// relative to the remote side.
        /// </summary>
        ECM_None = 0,
        ECM_Inactive = 1,
        ECM_ToRemoteOnly = 2,
        ECM_FromRemoteOnly = 3,
        ECM_Bidirectional = 4,
    }

    [Guid("B37E239B-C52F-4579-8A38-8B7A220953DB")]
    public enum ECallStatus
    {
        /// <summary>
        /// An unset call status reads as ECS_None. ECS_OnHold at 9 and ECS_OffHold at 10 are
        /// separate members rather than a flag.
        /// </summary>
        ECS_None = 0,
        ECS_Dialing = 1,
        ECS_Ringback = 2,
        ECS_Redirecting = 3,
        ECS_Incoming = 4,
        ECS_Connected = 5,
        ECS_Disconnected = 6,
        ECS_MediaNegotiationFailed = 7,
        ECS_AccountNotReady = 8,
        ECS_OnHold = 9,
        ECS_OffHold = 10,
        ECS_RedirectSucceeded = 11,
        ECS_RedirectFailed = 12,
        ECS_TransferSucceeded = 13,
        ECS_TransferFailed = 14,
        ECS_SipError = 15,
        ECS_EarlyMedia = 16,
        ECS_SecurityFailure = 17,
    }

    [Guid("0726B317-6B8A-4851-8EA9-257F200CCF01")]
    public enum EProtocolType
    {
        /// <summary>
        /// There is no none member, so a defaulted value is EPT_SIP.
        /// </summary>
        EPT_SIP = 0,
        EPT_XMPP = 1,
    }

    [Guid("6100E06F-37BE-401C-8246-DC83155D62D7")]
    public enum ESubscriptionStatus
    {
        /// <summary>
        /// ESS_None at 0 is the default subscription state.
        /// </summary>
        ESS_None = 0,
        ESS_Pending = 1,
        ESS_Active = 2,
        ESS_Failing = 3,
        ESS_Terminated = 4,
    }

    [Guid("CCA3C045-686E-4306-8278-350AC045ED68")]
    public enum EDeviceType
    {
        /// <summary>
        /// EDT_Unknown at 0 is the default.
        /// </summary>
        EDT_Unknown = 0,
        EDT_AudioIn = 1,
        EDT_AudioOut = 2,
        EDT_Camera = 3,
    }

    [Guid("9A1263B4-C158-44E9-9B79-E05F772F6205")]
    public enum EPrivacyCommunication
    {
        /// <summary>
        /// With no unspecified member, default(EPrivacyCommunication) is EPC_IM.
        /// </summary>
        EPC_IM = 0,
        EPC_Presence = 1,
        EPC_Phone = 2,
    }

    [Guid("6D7C86EB-B93D-4C91-BF92-67A7E50975CA")]
    public enum EPrivacyListStatus
    {
        /// <summary>
        /// Numbering here starts with Added at 0, not InitialLoad. Casting across from the contact
        /// list therefore shifts the meaning: (EPrivacyListStatus)EContactListStatus.ECLS_Added is
        /// EPLS_Updated.
        /// </summary>
        EPLS_Added = 0,
        EPLS_Updated = 1,
        EPLS_Deleted = 2,
    }

    [Guid("BBCCB6B3-1F34-4457-BEBF-75D8462C6A77")]
    public enum EPrivacyRuleType
    {
        /// <summary>
        /// Rule types run from a single URI at 0 to the default rule at 3.
        /// </summary>
        EPRT_Uri = 0,
        EPRT_Domain = 1,
        EPRT_Category = 2,
        EPRT_Default = 3,
    }

    [Guid("E87230D5-9054-45D4-993E-FD92A25EEAAD")]
    public enum EPrivacyRuleAction
    {
        /// <summary>
        /// EPRA_Allow is 0, so an unset action reads as allow, not as EPRA_Undefined at 2.
        /// </summary>
        EPRA_Allow = 0,
        EPRA_Deny = 1,
        EPRA_Undefined = 2,
    }

    [Guid("37DD008A-C09E-4087-B0B1-FCA386DE00E1")]
    public enum ELicenseState
    {
        /// <summary>
        /// ELS_NoLicense at 0 is the default. Members 7 to 10 each describe a server-side result.
        /// </summary>
        ELS_NoLicense = 0,
        ELS_Pending = 1,
        ELS_Valid = 2,
        ELS_Expired = 3,
        ELS_Invalid = 4,
        ELS_Grace = 5,
        ELS_Error = 6,
        ELS_ServerUnreachable = 7,
        ELS_ServerBadData = 8,
        ELS_ServerReject = 9,
        ELS_ServerAuthFailed = 10,
    }

    [Guid("115C3946-50AC-4829-860E-CB553003C1A0")]
    public enum EDisconnectReason
    {
        /// <summary>
        /// The default reason is EDR_HungupLocally, so a reason that was never set cannot be told
        /// apart from a local hangup.
        /// </summary>
        EDR_HungupLocally = 0,
        EDR_HungupRemotely = 1,
        EDR_InvalidTargetAddress = 2,
        EDR_SdpNegotiationFailed = 3,
        EDR_NoCodecAvailable = 4,
        EDR_AccountNotReady = 5,
        EDR_LocalIPChanged = 6,
        EDR_SipError = 7,
        EDR_SdkError = 8,
    }

    [Guid("2653FE3A-823F-42C5-9FA9-ED989DCEA830")]
    public enum EDHCP_FailureReason
    {
        /// <summary>
        /// EDHCP_None at 0 is the default.
        /// </summary>
        EDHCP_None = 0,
        EDHCP_KeyDoesNotExist = 1,
        EDHCP_Other = 2,
    }

    [Guid("57D8BA76-02F3-47B2-8DD8-1364E3A93C99")]
    public enum ENetworkStatus
    {
        ENS_None = 0,
        ENS_Disabled = 1,
        ENS_Enabled = 2,
        /// <summary>
        /// NSTATUS_CONNECTING takes 4, directly after this member's 3.
        /// </summary>
        ENS_Changed = 3,
        // A status the GUI names that the engine's list lacks.
        NSTATUS_CONNECTING = 4,
    }

    [Guid("9F26C74A-B91E-4A8F-AE06-649DC0E44CAE")]
    public enum EAddressType
    {
        /// <summary>
        /// EAT_All is 0 and is the default.
        /// </summary>
        EAT_All = 0,
        EAT_Uri = 1,
        EAT_HomeNumbers = 2,
        EAT_BusinessNumbers = 3,
        EAT_MobileNumbers = 4,
        EAT_FaxNumbers = 5,
        EAT_Email = 6,
        EAT_WebAddress = 7,
        EAT_JidAddress = 8,
        EAT_Other = 9,
        EAT_Unspecified = 10,
        /// <summary>
        /// These three share values with earlier members. eaAny equals EAT_All, eaSip equals
        /// EAT_Uri, and eaTel equals EAT_HomeNumbers, so == between paired names is true, and
        /// ToString may return either name. Two such names cannot both be case labels in one
        /// switch.
        /// </summary>
        eaAny = 0,
        eaSip = 1,
        eaTel = 2,
    }

    [Guid("7E8C6C3F-DAF5-4F75-9877-D419F8EAFBA4")]
    public enum EGender
    {
        EG_Male = 0,
        EG_Female = 1,
        EG_Unspecified = 2,
    }

    [Guid("DF821168-CEDD-4CE3-AC6E-97E64CC1C0B7")]
    public enum EMaritalStatus
    {
        EMS_Single = 0,
        EMS_Married = 1,
        EMS_Separated = 2,
        EMS_CommonLaw = 3,
        EMS_Divorced = 4,
        EMS_Widowed = 5,
        EMS_Engaged = 6,
        EMS_Invalid = 7,
        EMS_Annulled = 8,
        EMS_Unspecified = 9,
    }

    [Guid("FF27FC69-4962-4471-868C-802F919080D5")]
    public enum EOccupationProperty
    {
        /// <summary>
        /// Company is 0 in the EOP_ members.
        /// </summary>
        EOP_Company = 0,
        EOP_JobTitle = 1,
        EOP_Department = 2,
        EOP_Profession = 3,
        EOP_Office = 4,
        /// <summary>
        /// The eop members are numbered from 1. eopCompany equals EOP_JobTitle and eopJobTitle
        /// equals EOP_Department, so a value set through one naming reads differently through the
        /// other.
        /// </summary>
        eopCompany = 1,
        eopJobTitle = 2,
        eopDepartment = 3,
    }

    [Guid("5A8C0468-B9AF-4140-A1C7-6CFBCACEF230")]
    public enum EPostalAddressType
    {
        /// <summary>
        /// EPAT_Home at 0 is the default.
        /// </summary>
        EPAT_Home = 0,
        EPAT_Business = 1,
        EPAT_Other = 2,
        /// <summary>
        /// epaHome equals EPAT_Business and epaWork equals EPAT_Other, while epaOther at 4 has no
        /// EPAT_ counterpart.
        /// </summary>
        epaHome = 1,
        epaWork = 2,
        epaOther = 4,
    }

    [Guid("655FC684-9398-46B0-B1AC-8482563E9617")]
    public enum ESoundClipType
    {
        /// <summary>
        /// ESCT_None at 0 is the default.
        /// </summary>
        ESCT_None = 0,
        ESCT_WaveFile = 1,
        ESCT_DialTone = 2,
        ESCT_RingTone = 3,
        ESCT_RingBack = 4,
        ESCT_CallWaitingTone = 5,
        ESCT_BusyTone = 6,
        ESCT_ReorderTone = 7,
        ESCT_UserNotFoundTone = 8,
        ESCT_NetworkBusyTone = 9,
    }

    [Guid("229CD5CE-170A-4A2D-A350-314BF91C36B1")]
    public enum EPlayMode
    {
        /// <summary>
        /// EPM_Override at 0 is the default play mode.
        /// </summary>
        EPM_Override = 0,
        EPM_Merge = 1,
        EPM_OnlyIfSilent = 2,
    }

    [Guid("10F92A84-F928-4B59-AE70-E94D3C8C4EC1")]
    public enum EMediaFileError
    {
        /// <summary>
        /// EMFE_NoError is 0, so a defaulted result reads as success.
        /// </summary>
        EMFE_NoError = 0,
        EMFE_FileNotFound = 1,
        EMFE_UnableToLoadFile = 2,
        EMFE_InvalidFormat = 3,
        EMFE_NoFormatChunk = 4,
        EMFE_OutOfMemory = 5,
        EMFE_SdkError = 6,
    }

    [Guid("BD729176-1127-494E-B559-DFCB2AAEA3E7")]
    public enum EDTMFTone
    {
        /// <summary>
        /// Digits map to their own values, so (EDTMFTone)7 is EDTMFTone7. Star and hash take 10 and
        /// 11, and A to D take 12 to 15.
        /// </summary>
        EDTMFTone0 = 0,
        EDTMFTone1 = 1,
        EDTMFTone2 = 2,
        EDTMFTone3 = 3,
        EDTMFTone4 = 4,
        EDTMFTone5 = 5,
        EDTMFTone6 = 6,
        EDTMFTone7 = 7,
        EDTMFTone8 = 8,
        EDTMFTone9 = 9,
        EDTMFToneStar = 10,
        EDTMFToneHash = 11,
        EDTMFToneA = 12,
        EDTMFToneB = 13,
        EDTMFToneC = 14,
        EDTMFToneD = 15,
    }

    [Guid("63F26EF6-3968-4EA1-87C2-ECEBD4F2C7D1")]
    public enum EGeneralActivity
    {
        /// <summary>
        /// EGA_Unspecified at 0 is the default.
        /// </summary>
        EGA_Unspecified = 0,
        EGA_DoingChores = 1,
        EGA_Drinking = 2,
        EGA_Eating = 3,
        EGA_Exercising = 4,
        EGA_Grooming = 5,
        EGA_HavingAppointment = 6,
        EGA_Inactive = 7,
        EGA_Relaxing = 8,
        EGA_Talking = 9,
        EGA_Traveling = 10,
        EGA_Working = 11,
        EGA_Worship = 12,
        EGA_LookingForWork = 13,
        EGA_Other = 14,
    }

    [Guid("D8C00A2E-70B6-4DC6-A351-DE536B3AA9C8")]
    public enum ESpecificActivity
    {
        /// <summary>
        /// ESA_Unspecified at 0 is the default.
        /// </summary>
        ESA_Unspecified = 0,
        ESA_AtTheSpa = 1,
        ESA_BrushingTeeth = 2,
        ESA_BuyingGroceries = 3,
        ESA_Cleaning = 4,
        ESA_Coding = 5,
        ESA_Commuting = 6,
        ESA_Cooking = 7,
        ESA_Cycling = 8,
        ESA_DayOff = 9,
        ESA_DoingMaintenance = 10,
        ESA_DoingDishes = 11,
        ESA_DoingLaundry = 12,
        ESA_DoingPresentation = 13,
        ESA_Driving = 14,
        ESA_Gaming = 15,
        ESA_Gardening = 16,
        ESA_GettingHaircut = 17,
        ESA_GoingOut = 18,
        ESA_HangingOut = 19,
        ESA_HavingBeer = 20,
        ESA_HavingSnack = 21,
        ESA_HavingBreakfast = 22,
        ESA_HavingCoffee = 23,
        ESA_HavingDinner = 24,
        ESA_HavingLunch = 25,
        ESA_HavingTea = 26,
        ESA_Hiking = 27,
        ESA_InCar = 28,
        ESA_InMeeting = 29,
        ESA_InRealLife = 30,
        ESA_Jogging = 31,
        ESA_OnBus = 32,
        ESA_OnPlane = 33,
        ESA_OnTrain = 34,
        ESA_OnTrip = 35,
        ESA_OnPhone = 36,
        ESA_OnVacation = 37,
        ESA_Partying = 38,
        ESA_PlayingSports = 39,
        ESA_Reading = 40,
        ESA_Rehearsing = 41,
        ESA_Running = 42,
        ESA_RunningErrand = 43,
        ESA_ScheduledHoliday = 44,
        ESA_Shaving = 45,
        ESA_Shopping = 46,
        ESA_Skiing = 47,
        ESA_Sleeping = 48,
        ESA_Socializing = 49,
        ESA_Studying = 50,
        ESA_Sunbathing = 51,
        ESA_Swimming = 52,
        ESA_TakingBath = 53,
        ESA_TakingShower = 54,
        ESA_Walking = 55,
        ESA_WalkingDog = 56,
        ESA_WatchingTV = 57,
        ESA_WatchingPerformance = 58,
        ESA_WatchingMovie = 59,
        ESA_WorkingOut = 60,
        ESA_Writing = 61,
    }
    /// <summary>
    /// Unlike the enums above, EMWIError and EMWIType carry no Guid attribute.
    /// </summary>
    public enum EMWIError
    {
        EMWIE_None = 0,
        EMWIE_InvalidSettings = 1,
        EMWIE_TerminateByServer = 2,
        EMWIE_SipError = 3,
        EMWIE_SdkError = 4,
    }

    public enum EMWIType
    {
        /// <summary>
        /// EMWIT_None is 5 rather than 0, so default(EMWIType) is EMWIT_Voice.
        /// </summary>
        EMWIT_Voice = 0,
        EMWIT_Fax = 1,
        EMWIT_Pager = 2,
        EMWIT_Multimedia = 3,
        EMWIT_Text = 4,
        EMWIT_None = 5,
    }

    /// <summary>
    /// Creating it with new activates the COM class registered under this Guid.
    /// ClassInterfaceType.None means no class interface is generated, so callers work through
    /// IContactList or ContactList. The extern methods have no managed body and forward to the COM
    /// object.
    /// </summary>
    [Guid("7DF8B2A8-B208-4589-B052-D90C9037961A"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ContactListClass : IContactList, ContactList, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum dispatch id. The custom marshaler wraps the COM
        /// enumerator as an IEnumerator, which is what lets foreach run over the list.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns an IContact created by the COM object, passed back as an interface pointer.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IContact Add();
        /// <summary>
        /// The contact is passed in only, as an interface pointer.
        /// </summary>
        [DispId(3)]
        public virtual extern void Insert([MarshalAs(UnmanagedType.Interface), In] IContact Value);
        [DispId(4)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Interface), In] IContact Value);
        [DispId(5)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.Interface), In] IContact Value);
    }

    [Guid("2B1EA04E-1A0F-4F18-9DA1-837898FE5580")]
    public enum ESipMessageType
    {
        /// <summary>
        /// ESMT_Register at 0 is the default.
        /// </summary>
        ESMT_Register = 0,
        ESMT_Invite = 1,
        ESMT_Reinvite = 2,
        ESMT_Refer = 3,
        ESMT_Notify = 4,
        ESMT_Info = 5,
        ESMT_Bye = 6,
    }

    /// <summary>
    /// This works like ContactListClass, but for IBuddy items, and it has only Insert and Remove
    /// beyond enumeration.
    /// </summary>
    [Guid("C9BC3EC9-6590-44EB-954B-699D795A8410"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class BuddyListClass : IBuddyList, BuddyList, System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Dispatch ids are set per interface: Insert is 2 here but 3 in ContactListClass, so ids
        /// must not be copied between these classes.
        /// </summary>
        [DispId(2)]
        public virtual extern void Insert([MarshalAs(UnmanagedType.Interface), In] IBuddy Value);
        [DispId(3)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Interface), In] IBuddy Value);
    }

    /// <summary>
    /// This works like ContactListClass, but holds IAddressEntry items, with the same dispatch ids
    /// from 2 to 5.
    /// </summary>
    [Guid("3AFCDEE5-7837-4002-910B-D9C3EBC3F20B"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AddressListClass : IAddressList, AddressList, System.Collections.IEnumerable
    {
        /// <summary>
        /// As in the other lists, the custom marshaler turns the COM enumerator into an
        /// IEnumerator.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns a new IAddressEntry from the COM object.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IAddressEntry Add();
        [DispId(3)]
        public virtual extern void Insert([MarshalAs(UnmanagedType.Interface), In] IAddressEntry Value);
        [DispId(4)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Interface), In] IAddressEntry Value);
        [DispId(5)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.Interface), In] IAddressEntry Value);
    }
}
