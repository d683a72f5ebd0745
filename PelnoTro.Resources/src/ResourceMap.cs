/*
 * Publishes every image the client draws as a static readonly field of one static class. A static
 * constructor fills each field once by copying a value from the strongly typed
 * GWTalk.Resources.Properties.Resources accessors. Callers read fields such as
 * ResourceMap.RCloseNormal and never touch the resource manager, so this map is the one place
 * where a UI-facing name is tied to an embedded resource name. The class declares an explicit
 * static constructor, so the CLR runs it on the first access to any member, and that single run
 * reads every entry in source order. Nothing is loaded lazily afterwards and no field is
 * reassigned, so the objects handed out are shared by all callers.
 */
using System.Drawing;

namespace PelnoTro.Resources
{
/// <summary>
/// Holds only static state and cannot be instantiated. Each field is readonly, so the static
/// constructor below is the only place a value can be stored. Adding an image therefore needs both
/// a field declaration and an assignment in that constructor; without the assignment the field
/// keeps its default of null for every reader. Every reader gets the same object from a field. A
/// caller that disposes one of these images, or draws onto it, changes it for all later readers, so
/// callers must treat these images as borrowed.
/// </summary>
public static class ResourceMap

    {
        /// <summary>
        /// HTML of the typing indicator at the end of a conversation history; {0} is the path of the typing gif.
        /// </summary>
        public const string WriteMessageIndicator = "<div><img src=\"{0}\" alt=\"...\" /></div>";
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap REarthGig;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RActiveState;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RActivityWindowActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RActivityWindowClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RActivityWindowNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAdd;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddButtonActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddButtonClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddButtonNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddNote;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddToConference;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddUserPicActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddUserPicClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddUserPicNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAIM;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAIMAway;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAIMInvisible;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAIMOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAIMOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAll;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAllAct;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAnswerActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAnswerClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAnswerNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RArrow;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RArrowPressed;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RArrowSelected;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap Ravatar_with_background;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAvatarWithBackground;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCalendar;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCalendarAct;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCallHistoryActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCallHistoryClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCallHistoryNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCallsTitle;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCancel;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCancelTransferActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCancelTransferClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCancelTransferNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RChatActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RChatClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RChatNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RClearFilterActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RClearFilterClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RClearFilterNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RClickedState;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCloseActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCloseClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCloseNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RConferenceIcon;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RContactDetails;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RContactDetailsActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultSelected;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultSipAccountButton;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultUserpicActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultUserpicActiveGreen;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultUserpicClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultUserpicClickedGreen;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultUserpicNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDefaultUserpicNormalGreen;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDeleteActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDeleteClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDeleteNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDialedCall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDialedCallSkype;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDown;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDownActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDownClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDownTrickBar;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap REditActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap REditClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap REditNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap REmptyResource;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap REr;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RErAct;
        /// <summary>
        /// Returns a Icon.
        /// </summary>
        public static readonly Icon RErrorProviderIcon;
        /// <summary>
        /// Returns a Icon.
        /// </summary>
        public static readonly Icon Sip_onlineIcon;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFacebook;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFacebook16X16;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFacebookOffline16X16;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFbOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFbOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFbWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFfileTransferImIncoming;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFfileTransferSkypeIncoming;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferAimIncomming;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferAimOutgouing;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferICQIncomming;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferICQOutgouing;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferGtalkIncoming;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferGtalkOutgoing;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferImOutgoing;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferOutgoing;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferReceive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFileTransferSkypeOutgoing;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFilMouseNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFilMouseOver;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFilMousePressed;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGroup;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGroupActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGroupClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGroupwiseOff;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGroupwiseOn;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGtalk16Away;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGtalk16Dnd;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGtalk16Inv;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGtalk16Offline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGtalk16Online;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGtalkOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGtalkWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGwActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGwCombo;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGWImportSettingsActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGWImportSettingsClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGWImportSettingsNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGwSync;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGwSynchTitle;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGwtalk16;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGWTalkBigLogo;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGwtalkCombo;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGwTalkImport;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGwTalkImportActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGwTalkImportClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGWTalkLogo;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RGWTalkTitle;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHangupActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHangupClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHangupNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHeute;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHeuteAct;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHistory;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHistoryIcon;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHomeWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHomePhone;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RHorizontal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RImDefaultActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RImDefaultClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RImDefaultNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RImwithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RInfo;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RJoinAreasActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RJoinAreasClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RJoinAreasNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLeft;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLeftActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLeftArrowActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLeftArrowNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLeftClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLicense;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RListCollapse;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RListExpand;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPinnedContact;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFlaggedContact;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLogTerminalActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLogTerminalClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLogTerminalNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMagnifier;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMainMenu;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMakeCall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMaximizeActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMaximizeClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMazimizeNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMicrofonMute;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMicrofonMuteActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMicrofonMuteClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMicrofonOff;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMicrofonOffActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMicrofonOffClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMinimizeActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMinimizeClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMinimizeState;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMonat;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMonatAct;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMonth;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMonthAct;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMoreInfoActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMoreInfoClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMoreInfoNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN0Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN0Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN0Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN10Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN10Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN10Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN11Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN11Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN11Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN12Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN12ActiveDe;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN12Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN12ClickedDe;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN12Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN12NormalDe;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN1Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN1Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN1Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN2Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN2Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN2Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN3Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN3Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN3Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN4Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN4Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN4Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN5Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN5Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN5Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN6Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN6Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN6Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN7Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN7Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN7Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN8Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN8Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN8Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN9Active;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN9Clicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RN9Normal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNmAway;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNmDnd;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNmOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNmOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNmWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNormalState;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNotesTitle;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNoteView;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RExchangeOnlineAddressBook;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RExchangeOnlineBookOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROnlineAddressBook;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROnlineBookOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROpenFileActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROpenFileClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROpenFileNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROpenFolderActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROpenFolderClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROpenFolderNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RopupAnswerNormal1;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPauseActiveRecords;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPauseClickedRecords;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPauseNormalRecords;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPhones;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPlayActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPlayActiveRecords;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPlayClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPlayClickedRecords;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPlayDisable;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPlayNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPlayNormalRecords;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPlus;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupAnswerActive1;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupAnswerClicked1;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupCloseActiveClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupCloseNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupHangActive1;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupHangClicked1;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupHangNormal1;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupMoreActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupMoreClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupMoreNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupNotesActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupNotesClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupNotesNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupNotificationActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupNotificationClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupNotificationNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupPickup;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupHangup;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupSip;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupSkype;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPopupTime;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPprocessBar;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPreferencesActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPreferencesClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPreferencesNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RProfileIcon;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RQuestion;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RReceivedCall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RReceivedCallSkype;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RReconnect;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRecordActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRecordBlinkActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRecordBlinkBlank;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRecordClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRecordNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRecordsTitle;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRecordWav;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRefreshActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRefreshClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRefreshNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRemove;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRemoveActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRemoveClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRemoveUserPicActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRemoveUserPicClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRemoveUserPicNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRestoreActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRestoreClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRestoreNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRight;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRightActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRightArrowActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRightArrowNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRightClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSalesforce;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSalesforceCombo;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSendFileIcon;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSendSms;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSendSms1;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSfOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSfOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSipAway;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSipDnd;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSipIncomingCall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSipMissedCall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSipOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSipOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSipOutgoingCall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSipWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkype;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeAway;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeAway2;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeBlueWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeDnd;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeDnd2;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeErrorConnetction;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeImSmall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeIncomingCall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeMissedCall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeOffline2;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeOnline2;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSkypeOutgoingCall;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLyncOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLyncOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLyncBusy;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLyncAway;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RICQOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RICQAway;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RICQDNDy;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RICQOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmile;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesAngry;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesBigSmile;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesChat;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesClever;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesConfused;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesCool;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesCry;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesGoof;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesHeadphones;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesJoy;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesKiss;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesLove;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesOhNo;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesPirate;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesQuiet;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesSad;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesSmiley;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesStar;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesTriumph;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmilesWink;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmsActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmsClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmsHistoryActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmsHistoryClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmsHistoryNew;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmsHistoryNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmsIcon;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmsNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSmsTitle;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSortMouseOver;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSortNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSortPressed;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSpeakerOff;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSpeakerOffActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSpeakerOffClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSpeakMute;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSpeakMuteActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSpeakMuteClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSplitAreaActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSplitAreaClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSplitAreaNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RStartChat;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RStopActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RStopClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RStopNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTimeFilter;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTimeIcon;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RToday;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTodayAct;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RToolStripBar;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTopTrickBar;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTransferTo;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTrickBar;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTryAgainActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTryAgainClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTryAgainNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTtrickBarEnabled;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTwitterOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTwitterOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTwitterFollowerOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTwitterFollowerOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTwitterWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RUnsortMouseOver;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RUnsortNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RUnsortPressed;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RUp;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RUpActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RUpClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RExchangeUpdateAddressBook;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RUpdateAddressBook;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RUpdateBook;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RUserMale;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RVertical;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RVKOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RVKOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RVkontakte16;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RVkontakteWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RVolumeRecords;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RWeek;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RWeekAct;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RWoche;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RWocheAct;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RXmppAway;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RXmppDnd;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RXmppOffline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RXmppOnline;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNewPostIcon;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAddPhotoButtonImage;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPublishWindowButtonNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPublishWindowButtonActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RPublishWindowButtonClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLikeActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLikeActiveMouseOver;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLikeNotActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLikeNotActiveMouseOver;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRetweetActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRetweetActiveMouseOver;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRetweetNotActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RRetweetNotActiveMouseOver;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RReply;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RReplyMouseOver;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDelete;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDeleteMouseOver;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLinkedInActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RLinkedInDisabled;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNotAuthorzation;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNotAuthorzationActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RNotAuthorzationClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFilterNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFilterActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFilterClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTimelineSettingsNormal;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTimelineSettingsActive;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RTimelineSettingsClicked;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap REmailWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RFaxWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMobileWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROfficeWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROtherPhoneWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RXmppWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RAimWithoutOpacity;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RMobilePhone;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROtherPhone;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROfficePhone;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDropBox;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RCanSynchronizeCloud;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSynchronizingNowCloud;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RSynchronizedCloud;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap RDirectionArrow;
        /// <summary>
        /// Returns a Bitmap.
        /// </summary>
        public static readonly Bitmap ROpenFileFolder;
        
    /// <summary>
    /// Runs once per application domain, on the first read of any field, and the CLR makes other
    /// threads wait until it finishes. Each line copies one value from a Properties.Resources
    /// accessor into the matching field. The accessors are compile-time members, so a renamed or
    /// removed resource breaks the build at its line rather than failing at run time. If an
    /// accessor throws at run time, that access and every later access to ResourceMap fail with
    /// TypeInitializationException, and the fields after the failing line are never assigned.
    /// </summary>
    static ResourceMap()
    {
            // The earthGif accessor is reachable only under the field name REarthGig. Because it
            // is the first line, this accessor is read before all the others whenever the
            // constructor runs, so an exception here leaves every field unset.
            REarthGig = PelnoTro.Resources.Properties.Resources.earthGif;
            // RActiveState, RClickedState, RNormalState and RMinimizeState read the unprefixed
            // accessors active, clicked, normal and minimize. The named button triplets elsewhere
            // read accessors prefixed with the button's name instead.
            RActiveState = PelnoTro.Resources.Properties.Resources.active;
            // The activity window triplet uses a triple underscore before the state word, as in
            // activity_window___active. The default, delete, edit, open_file, open_folder,
            // refresh, terminal, try_again, publish_window and settings accessors follow the same
            // convention. A new state image must copy the exact generated accessor name, or the
            // line will not compile.
            RActivityWindowActive = PelnoTro.Resources.Properties.Resources.activity_window___active;
            RActivityWindowClicked = PelnoTro.Resources.Properties.Resources.activity_window___clicked;
            RActivityWindowNormal = PelnoTro.Resources.Properties.Resources.activity_window___normal;
            // RAdd, RAddActive and RAddClicked read Add, Add_active and Add_clicked. The
            // RAddButton fields on the nearby lines read the separate addButton_ accessors. The
            // two sets are distinct resources, so replacing one image leaves the other set
            // unchanged.
            RAdd = PelnoTro.Resources.Properties.Resources.Add;
            RAddActive = PelnoTro.Resources.Properties.Resources.Add_active;
            RAddButtonActive = PelnoTro.Resources.Properties.Resources.addButton_active;
            RAddButtonClicked = PelnoTro.Resources.Properties.Resources.addButton_clicked;
            RAddButtonNormal = PelnoTro.Resources.Properties.Resources.addButton_normal;
            RAddClicked = PelnoTro.Resources.Properties.Resources.Add_clicked;
            // RAddNote and RAddToConference are single images with no hover or pressed variants.
            RAddNote = PelnoTro.Resources.Properties.Resources.add_note;
            RAddToConference = PelnoTro.Resources.Properties.Resources.add_to_conference;
            // The add-user-picture button has normal, active and clicked accessors, all with
            // lowercase snake_case names. The RRemoveUserPic fields further down mirror this set
            // exactly, so the two buttons can be swapped state by state.
            RAddUserPicActive = PelnoTro.Resources.Properties.Resources.add_user_pic_active;
            RAddUserPicClicked = PelnoTro.Resources.Properties.Resources.add_user_pic_clicked;
            RAddUserPicNormal = PelnoTro.Resources.Properties.Resources.add_user_pic_normal;
            // RAIM reads aim__NoOpacity, the same accessor that RAimWithoutOpacity reads near the
            // end of this constructor. Both fields therefore start from one resource, and
            // replacing that resource changes what both names show.
            RAIM = PelnoTro.Resources.Properties.Resources.aim__NoOpacity;
            // The AIM status fields read accessors with a triple underscore before the status
            // word. Each status is its own resource and has no hover or pressed variant.
            RAIMAway = PelnoTro.Resources.Properties.Resources.aim___dnd;
            RAIMInvisible = PelnoTro.Resources.Properties.Resources.aim___invisible;
            RAIMOffline = PelnoTro.Resources.Properties.Resources.aim___offline;
            RAIMOnline = PelnoTro.Resources.Properties.Resources.aim___online;
            // Several filter images come as a plain accessor followed by an _act counterpart on
            // the next line: all, calendar, er, heute, monat, month, today, week and woche. Each
            // pair is two separate resources, so replacing one image does not update its partner.
            RAll = PelnoTro.Resources.Properties.Resources.all;
            RAllAct = PelnoTro.Resources.Properties.Resources.all_act;
            // RAnswerNormal reads the unsuffixed accessor answer, while the active and clicked
            // states read answer_active and answer_clicked. The same pattern, a bare name for the
            // normal state, recurs for call_history, close, hangup, maximize, minimize, record and
            // the dial-pad keys n0 through n9.
            RAnswerActive = PelnoTro.Resources.Properties.Resources.answer_active;
            RAnswerClicked = PelnoTro.Resources.Properties.Resources.answer_clicked;
            RAnswerNormal = PelnoTro.Resources.Properties.Resources.answer;
            // The Arrow set uses the state words pressed and selected instead of clicked and
            // active. Code that builds image choices by state therefore cannot assume one suffix
            // scheme across all the buttons in this map.
            RArrow = PelnoTro.Resources.Properties.Resources.Arrow;
            RArrowPressed = PelnoTro.Resources.Properties.Resources.Arrow_pressed;
            RArrowSelected = PelnoTro.Resources.Properties.Resources.Arrow_selected;
            // Ravatar_with_background and RAvatarWithBackground both read avatar_with_background.
            // The accessor is called twice, so whether the two fields hold the same Bitmap object
            // depends on that accessor. Code must not compare the two fields by reference or rely
            // on them being distinct.
            Ravatar_with_background = PelnoTro.Resources.Properties.Resources.avatar_with_background;
            RAvatarWithBackground = PelnoTro.Resources.Properties.Resources.avatar_with_background;
            RCalendar = PelnoTro.Resources.Properties.Resources.calendar;
            RCalendarAct = PelnoTro.Resources.Properties.Resources.calendar_act;
            // The call-history triplet takes its normal image from the bare call_history accessor,
            // following the answer pattern above.
            RCallHistoryActive = PelnoTro.Resources.Properties.Resources.call_history_active;
            RCallHistoryClicked = PelnoTro.Resources.Properties.Resources.call_history_clicked;
            RCallHistoryNormal = PelnoTro.Resources.Properties.Resources.call_history;
            // RCallsTitle is a single image like the notes, records, SMS and sync title images
            // loaded further down; none of these title images has a state variant.
            RCallsTitle = PelnoTro.Resources.Properties.Resources.calls_title;
            RCancel = PelnoTro.Resources.Properties.Resources.cancel;
            // The cancel-transfer triplet reads accessors spelled cansel_transfer___, while the
            // field names use Cancel. Searching the project for either spelling finds only one
            // side of this mapping.
            RCancelTransferActive = PelnoTro.Resources.Properties.Resources.cansel_transfer___active;
            RCancelTransferClicked = PelnoTro.Resources.Properties.Resources.cansel_transfer___clicked;
            RCancelTransferNormal = PelnoTro.Resources.Properties.Resources.cansel_transfer___normal;
            // RChatActive and RChatClicked read chat_active1 and chat_clicked1, while RChatNormal
            // reads chat_normal with no digit. The digits are part of the accessor names and must
            // be kept when these lines are edited.
            RChatActive = PelnoTro.Resources.Properties.Resources.chat_active1;
            RChatClicked = PelnoTro.Resources.Properties.Resources.chat_clicked1;
            RChatNormal = PelnoTro.Resources.Properties.Resources.chat_normal;
            // Every state of the clear-filter triplet carries a suffix, including _normal, unlike
            // the answer or close triplets whose normal state uses the bare accessor.
            RClearFilterActive = PelnoTro.Resources.Properties.Resources.clear_filter_active;
            RClearFilterClicked = PelnoTro.Resources.Properties.Resources.clear_filter_clicked;
            RClearFilterNormal = PelnoTro.Resources.Properties.Resources.clear_filter_normal;
            // RClickedState belongs with RActiveState and RNormalState: unprefixed state images
            // read from accessors that carry no button name.
            RClickedState = PelnoTro.Resources.Properties.Resources.clicked;
            // This is the window close button triplet, and RCloseNormal reads the bare close
            // accessor. The maximize, minimize and restore triplets further down complete the
            // caption-button images.
            RCloseActive = PelnoTro.Resources.Properties.Resources.close_active;
            RCloseClicked = PelnoTro.Resources.Properties.Resources.close_clicked;
            RCloseNormal = PelnoTro.Resources.Properties.Resources.close;
            // RConferenceIcon reads conference. The contact-details images that follow are a plain
            // and an _active pair.
            RConferenceIcon = PelnoTro.Resources.Properties.Resources.conference;
            RContactDetails = PelnoTro.Resources.Properties.Resources.contact_details;
            RContactDetailsActive = PelnoTro.Resources.Properties.Resources.contact_details_active;
            // The default button triplet uses the triple-underscore convention, while
            // RDefaultSelected reads default_selected with a single underscore. Together the four
            // fields give a normal, hover, pressed and selected look for the same button.
            RDefaultActive = PelnoTro.Resources.Properties.Resources.default___active;
            RDefaultClicked = PelnoTro.Resources.Properties.Resources.default___clicked;
            RDefaultNormal = PelnoTro.Resources.Properties.Resources.default___normal;
            RDefaultSelected = PelnoTro.Resources.Properties.Resources.default_selected;
            // RDefaultSipAccountButton reads the accessor spelled defaukt_sip_account, and the
            // line must keep that spelling to compile.
            RDefaultSipAccountButton = PelnoTro.Resources.Properties.Resources.defaukt_sip_account;
            // The default user-picture images come in a plain set and a _green set, each with
            // active, clicked and normal states, and the six fields are read in interleaved order.
            // Every assignment is independent, so that order has no effect on the result.
            RDefaultUserpicActive = PelnoTro.Resources.Properties.Resources.default_user_pic_active;
            RDefaultUserpicActiveGreen = PelnoTro.Resources.Properties.Resources.default_user_pic_active_green;
            RDefaultUserpicClicked = PelnoTro.Resources.Properties.Resources.default_user_pic_clicked;
            RDefaultUserpicClickedGreen = PelnoTro.Resources.Properties.Resources.default_user_pic_clicked_green;
            RDefaultUserpicNormal = PelnoTro.Resources.Properties.Resources.default_user_pic_normal;
            RDefaultUserpicNormalGreen = PelnoTro.Resources.Properties.Resources.default_user_pic_normal_green;
            // The delete triplet reads delete___ accessors. RDelete and RDeleteMouseOver near the
            // end read different accessors, delete_Icon and delete_MouseOver, so the two delete
            // sets are separate resources.
            RDeleteActive = PelnoTro.Resources.Properties.Resources.delete___active;
            RDeleteClicked = PelnoTro.Resources.Properties.Resources.delete___clicked;
            RDeleteNormal = PelnoTro.Resources.Properties.Resources.delete___normal;
            // The call-direction icons dialed_call and received_call each have a _skype variant.
            // The SIP and Skype sets further down have their own incoming, outgoing and
            // missed-call images.
            RDialedCall = PelnoTro.Resources.Properties.Resources.dialed_call;
            RDialedCallSkype = PelnoTro.Resources.Properties.Resources.dialed_call_skype;
            // Down, up, left and right each have a plain, an _active and a _clicked image. Left
            // and right also have a separate arrow pair (left_arrow_, right_arrow_) with only
            // normal and active states.
            RDown = PelnoTro.Resources.Properties.Resources.down;
            RDownActive = PelnoTro.Resources.Properties.Resources.down_active;
            RDownClicked = PelnoTro.Resources.Properties.Resources.down_clicked;
            // The trick bar images come from DownTrickBar, TopTrickBar, TrickBar and
            // TrickBarEnabled. They are loaded into RDownTrickBar, RTopTrickBar, RTrickBar and
            // RTtrickBarEnabled, and callers must use those field names exactly as declared.
            RDownTrickBar = PelnoTro.Resources.Properties.Resources.DownTrickBar;
            // The edit triplet follows the triple-underscore convention shared with delete and
            // default.
            REditActive = PelnoTro.Resources.Properties.Resources.edit___active;
            REditClicked = PelnoTro.Resources.Properties.Resources.edit___clicked;
            REditNormal = PelnoTro.Resources.Properties.Resources.edit___normal;
            // REmptyResource reads the accessor named empty and is typed Bitmap like the other
            // fields.
            REmptyResource = PelnoTro.Resources.Properties.Resources.empty;
            // REr and RErAct are another plain and _act pair, read from er and er_act.
            REr = PelnoTro.Resources.Properties.Resources.er;
            RErAct = PelnoTro.Resources.Properties.Resources.er_act;
            // RErrorProviderIcon and Sip_onlineIcon are the only Icon-typed fields, so their
            // accessors must return Icon. Neither can be passed where a Bitmap is expected without
            // a conversion such as Icon.ToBitmap.
            RErrorProviderIcon = PelnoTro.Resources.Properties.Resources.errorProvider1_Icon;
            // Sip_onlineIcon reads sip_online_icon_ and, unlike the R-prefixed fields, keeps snake
            // case in its name. RSipOnline further down reads a different accessor, sip_online, as
            // a Bitmap.
            Sip_onlineIcon = PelnoTro.Resources.Properties.Resources.sip_online_icon_;
            // RFacebook reads fb, while RFacebook16X16 and RFacebookOffline16X16 read the
            // accessors whose names end in 16X16.
            RFacebook = PelnoTro.Resources.Properties.Resources.fb;
            RFacebook16X16 = PelnoTro.Resources.Properties.Resources.Facebook_16X16;
            RFacebookOffline16X16 = PelnoTro.Resources.Properties.Resources.Facebook_Offline_16X16;
            // RFbOffline and RFbOnline reuse the two accessors already read by
            // RFacebookOffline16X16 and RFacebook16X16. Each Facebook presence image is therefore
            // reachable under two field names, and replacing either resource changes both names.
            RFbOffline = PelnoTro.Resources.Properties.Resources.Facebook_Offline_16X16;
            RFbOnline = PelnoTro.Resources.Properties.Resources.Facebook_16X16;
            // Many fields named WithoutOpacity are filled from a matching _without_opacity
            // accessor, for fb, gtalk, home, nm, sip, skype_blue, twitter, email, fax, mobile,
            // office and other. The exceptions are vk_opacity, imwithout_opacity and
            // aim__NoOpacity, and the last two are each read by two fields.
            RFbWithoutOpacity = PelnoTro.Resources.Properties.Resources.fb_without_opacity;
            // The file-transfer direction icons give IM, Skype, AIM, ICQ and Gtalk each an
            // incoming and an outgoing accessor. FileTransferOutgoing and FileTransferReceive are
            // additional unprefixed ones. The ICQ accessors put the direction before the service
            // name (FileTransfer_incoming_icq), unlike the others.
            RFfileTransferImIncoming = PelnoTro.Resources.Properties.Resources.FileTransfer_im_incoming;
            RFfileTransferSkypeIncoming = PelnoTro.Resources.Properties.Resources.FileTransfer_skype_incoming;
            // The AIM and ICQ fields are declared as Incomming and Outgouing, while the Gtalk, IM
            // and Skype fields use Incoming and Outgoing, and the first two fields here begin with
            // RFfile. Callers must use each field name exactly as declared.
            RFileTransferAimIncomming = PelnoTro.Resources.Properties.Resources.FileTransfer_aim_incoming;
            RFileTransferAimOutgouing = PelnoTro.Resources.Properties.Resources.FileTransfer_aim_outgoing;
            RFileTransferICQIncomming = PelnoTro.Resources.Properties.Resources.FileTransfer_incoming_icq;
            RFileTransferICQOutgouing = PelnoTro.Resources.Properties.Resources.FileTransfer_outgoing_icq;
            RFileTransferGtalkIncoming = PelnoTro.Resources.Properties.Resources.FileTransfer_gtalk_incoming;
            RFileTransferGtalkOutgoing = PelnoTro.Resources.Properties.Resources.FileTransfer_gtalk_outgoing;
            RFileTransferImOutgoing = PelnoTro.Resources.Properties.Resources.FileTransfer_im_outgoing;
            RFileTransferOutgoing = PelnoTro.Resources.Properties.Resources.FileTransferOutgoing;
            RFileTransferReceive = PelnoTro.Resources.Properties.Resources.FileTransferReceive;
            RFileTransferSkypeOutgoing = PelnoTro.Resources.Properties.Resources.FileTransfer_skype_outgoing;
            // The fil images use normal, mouse_over and pressed accessors, the same three-state
            // scheme as the sort and unsort images below, rather than active and clicked.
            RFilMouseNormal = PelnoTro.Resources.Properties.Resources.fil_normal;
            RFilMouseOver = PelnoTro.Resources.Properties.Resources.fil_mouse_over;
            RFilMousePressed = PelnoTro.Resources.Properties.Resources.fil_pressed;
            // The Group triplet reads Group for its normal state and Group_active and
            // Group_clicked for the others.
            RGroup = PelnoTro.Resources.Properties.Resources.Group;
            RGroupActive = PelnoTro.Resources.Properties.Resources.Group_active;
            RGroupClicked = PelnoTro.Resources.Properties.Resources.Group_clicked;
            // RGroupwiseOff and RGroupwiseOn read gw_inactive and gw_active. RGwActive, a few
            // lines down, reads gw_active again, so the on image is reachable under two field
            // names.
            RGroupwiseOff = PelnoTro.Resources.Properties.Resources.gw_inactive;
            RGroupwiseOn = PelnoTro.Resources.Properties.Resources.gw_active;
            // These are the gtalk_16 status images for away, dnd, inv, offline and online.
            // RGtalkOffline, two lines below, reads gtalk_16_offline again, the same accessor as
            // RGtalk16Offline.
            RGtalk16Away = PelnoTro.Resources.Properties.Resources.gtalk_16_away;
            RGtalk16Dnd = PelnoTro.Resources.Properties.Resources.gtalk_16_dnd;
            RGtalk16Inv = PelnoTro.Resources.Properties.Resources.gtalk_16_inv;
            RGtalk16Offline = PelnoTro.Resources.Properties.Resources.gtalk_16_offline;
            RGtalk16Online = PelnoTro.Resources.Properties.Resources.gtalk_16_online;
            RGtalkOffline = PelnoTro.Resources.Properties.Resources.gtalk_16_offline;
            // RGtalkWithoutOpacity is filled from gtalk_without_opacity, following the
            // without-opacity pattern.
            RGtalkWithoutOpacity = PelnoTro.Resources.Properties.Resources.gtalk_without_opacity;
            RGwActive = PelnoTro.Resources.Properties.Resources.gw_active;
            // The combo images for gw, gwtalk and salesforce are each a single image with no state
            // variants.
            RGwCombo = PelnoTro.Resources.Properties.Resources.gw_combo;
            // In the GW import-settings triplet, the normal state reads the bare
            // gw_import_settings accessor.
            RGWImportSettingsActive = PelnoTro.Resources.Properties.Resources.gw_import_settings_active;
            RGWImportSettingsClicked = PelnoTro.Resources.Properties.Resources.gw_import_settings_clicked;
            RGWImportSettingsNormal = PelnoTro.Resources.Properties.Resources.gw_import_settings;
            // RGwSync and RGwSynchTitle read gw_sync and gw_synch_title, so the field and accessor
            // spellings differ between the two.
            RGwSync = PelnoTro.Resources.Properties.Resources.gw_sync;
            RGwSynchTitle = PelnoTro.Resources.Properties.Resources.gw_synch_title;
            // RGwtalk16, RGWTalkBigLogo and RGWTalkLogo read gwtalk_16, gwtalk_big_logo and
            // GWlogo. RGWTalkTitle reads the accessor spelled tittle.
            RGwtalk16 = PelnoTro.Resources.Properties.Resources.gwtalk_16;
            RGWTalkBigLogo = PelnoTro.Resources.Properties.Resources.gwtalk_big_logo;
            RGwtalkCombo = PelnoTro.Resources.Properties.Resources.gwtalk_combo;
            // RGwTalkImport reads the bare GWTalkImport accessor for its normal state. The _active
            // and _clicked variants follow on the next two lines.
            RGwTalkImport = PelnoTro.Resources.Properties.Resources.GWTalkImport;
            RGwTalkImportActive = PelnoTro.Resources.Properties.Resources.GWTalkImport_active;
            RGwTalkImportClicked = PelnoTro.Resources.Properties.Resources.GWTalkImport_clicked;
            RGWTalkLogo = PelnoTro.Resources.Properties.Resources.GWlogo;
            RGWTalkTitle = PelnoTro.Resources.Properties.Resources.tittle;
            // In the hangup triplet, the bare hangup accessor supplies the normal state. The popup
            // hang images further down are separate resources.
            RHangupActive = PelnoTro.Resources.Properties.Resources.hangup_active;
            RHangupClicked = PelnoTro.Resources.Properties.Resources.hangup_clicked;
            RHangupNormal = PelnoTro.Resources.Properties.Resources.hangup;
            // RHeute and RHeuteAct are a plain and _act pair, separate from the today pair near
            // the end.
            RHeute = PelnoTro.Resources.Properties.Resources.heute;
            RHeuteAct = PelnoTro.Resources.Properties.Resources.heute_act;
            // RHistory and RHistoryIcon read two different accessors, history and history_Icon.
            RHistory = PelnoTro.Resources.Properties.Resources.history;
            RHistoryIcon = PelnoTro.Resources.Properties.Resources.history_Icon;
            // RHomeWithoutOpacity and RHomePhone are separate resources. The mobile, office and
            // other phone pairs near the end follow the same split.
            RHomeWithoutOpacity = PelnoTro.Resources.Properties.Resources.home_without_opacity;
            RHomePhone = PelnoTro.Resources.Properties.Resources.home_phone;
            // RHorizontal here and RVertical further down read horizontal and vertical, which are
            // single images.
            RHorizontal = PelnoTro.Resources.Properties.Resources.horizontal;
            // In the IM default triplet, every state carries a suffix, including _normal.
            RImDefaultActive = PelnoTro.Resources.Properties.Resources.im_default_active;
            RImDefaultClicked = PelnoTro.Resources.Properties.Resources.im_default_clicked;
            RImDefaultNormal = PelnoTro.Resources.Properties.Resources.im_default_normal;
            // imwithout_opacity is also read by RXmppWithoutOpacity near the end, so the IM and
            // XMPP without-opacity fields start from one resource.
            RImwithoutOpacity = PelnoTro.Resources.Properties.Resources.imwithout_opacity;
            RInfo = PelnoTro.Resources.Properties.Resources.info;
            // The join-areas triplet and the split-area triplet further down both use _normal,
            // _active and _clicked on every state.
            RJoinAreasActive = PelnoTro.Resources.Properties.Resources.join_areas_active;
            RJoinAreasClicked = PelnoTro.Resources.Properties.Resources.join_areas_clicked;
            RJoinAreasNormal = PelnoTro.Resources.Properties.Resources.join_areas_normal;
            // In the left triplet, normal is the bare left accessor. The two arrow lines that
            // follow belong to a separate left-arrow pair with no clicked state.
            RLeft = PelnoTro.Resources.Properties.Resources.left;
            RLeftActive = PelnoTro.Resources.Properties.Resources.left_active;
            RLeftArrowActive = PelnoTro.Resources.Properties.Resources.left_arrow_active;
            RLeftArrowNormal = PelnoTro.Resources.Properties.Resources.left_arrow_normal;
            RLeftClicked = PelnoTro.Resources.Properties.Resources.left_clicked;
            // RLicense is a single image, and the list collapse and expand images that follow are
            // a pair of single images.
            RLicense = PelnoTro.Resources.Properties.Resources.license;
            RListCollapse = PelnoTro.Resources.Properties.Resources.list_collapse;
            RListExpand = PelnoTro.Resources.Properties.Resources.list_expand;
            // RPinnedContact and RFlaggedContact read the camel-case accessors pinnedContact and
            // flagContact.
            RPinnedContact = PelnoTro.Resources.Properties.Resources.pinnedContact;
            RFlaggedContact = PelnoTro.Resources.Properties.Resources.flagContact;
            // The log-terminal fields read terminal___ accessors, so the Log prefix exists only in
            // the field names.
            RLogTerminalActive = PelnoTro.Resources.Properties.Resources.terminal___active;
            RLogTerminalClicked = PelnoTro.Resources.Properties.Resources.terminal___clicked;
            RLogTerminalNormal = PelnoTro.Resources.Properties.Resources.terminal___normal;
            // RMagnifier, RMainMenu and RMakeCall are single images with no state variants.
            RMagnifier = PelnoTro.Resources.Properties.Resources.magnifier;
            RMainMenu = PelnoTro.Resources.Properties.Resources.main_menu;
            RMakeCall = PelnoTro.Resources.Properties.Resources.make_call;
            // RMazimizeNormal reads maximize. Code that switches between the three maximize states
            // must use RMaximizeActive, RMaximizeClicked and RMazimizeNormal, spelled exactly as
            // declared.
            RMaximizeActive = PelnoTro.Resources.Properties.Resources.maximize_active;
            RMaximizeClicked = PelnoTro.Resources.Properties.Resources.maximize_clicked;
            RMazimizeNormal = PelnoTro.Resources.Properties.Resources.maximize;
            // The microphone has two triplets, mute and off, each with a bare normal accessor plus
            // _active and _clicked. The speaker images further down use the same layout with
            // speak_mute and speaker_off.
            RMicrofonMute = PelnoTro.Resources.Properties.Resources.microfon_mute;
            RMicrofonMuteActive = PelnoTro.Resources.Properties.Resources.microfon_mute_active;
            RMicrofonMuteClicked = PelnoTro.Resources.Properties.Resources.microfon_mute_clicked;
            RMicrofonOff = PelnoTro.Resources.Properties.Resources.microfon_off;
            RMicrofonOffActive = PelnoTro.Resources.Properties.Resources.microfon_off_active;
            RMicrofonOffClicked = PelnoTro.Resources.Properties.Resources.microfon_off_clicked;
            // The minimize normal image goes into RMinimizeState rather than a field named with
            // Normal, so the three minimize fields do not share one naming pattern.
            RMinimizeActive = PelnoTro.Resources.Properties.Resources.minimize_active;
            RMinimizeClicked = PelnoTro.Resources.Properties.Resources.minimize_clicked;
            RMinimizeState = PelnoTro.Resources.Properties.Resources.minimize;
            // RMonat and RMonth are separate plain and _act pairs, read from monat and month.
            RMonat = PelnoTro.Resources.Properties.Resources.monat;
            RMonatAct = PelnoTro.Resources.Properties.Resources.monat_act;
            RMonth = PelnoTro.Resources.Properties.Resources.month;
            RMonthAct = PelnoTro.Resources.Properties.Resources.month_act;
            // In the more-info triplet, every state carries a suffix, including _normal.
            RMoreInfoActive = PelnoTro.Resources.Properties.Resources.more_info_active;
            RMoreInfoClicked = PelnoTro.Resources.Properties.Resources.more_info_clicked;
            RMoreInfoNormal = PelnoTro.Resources.Properties.Resources.more_info_normal;
            // Each dial-pad key from n0 to n9 takes its normal image from the bare accessor and
            // adds a suffix for the active and clicked images. The lines run active, clicked,
            // normal for every key, though that order does not affect the result.
            RN0Active = PelnoTro.Resources.Properties.Resources.n0_active;
            RN0Clicked = PelnoTro.Resources.Properties.Resources.n0_clicked;
            RN0Normal = PelnoTro.Resources.Properties.Resources.n0;
            // RN10Active and RN10Clicked read nStar_active and nStar_clicked, while RN10Normal
            // reads n10. Replacing this key's images therefore means updating both the nStar_
            // resources and the n10 resource.
            RN10Active = PelnoTro.Resources.Properties.Resources.nStar_active;
            RN10Clicked = PelnoTro.Resources.Properties.Resources.nStar_clicked;
            RN10Normal = PelnoTro.Resources.Properties.Resources.n10;
            // RN11 follows the same split: the active and clicked images come from nDiez_
            // accessors and the normal image from n11.
            RN11Active = PelnoTro.Resources.Properties.Resources.nDiez_active;
            RN11Clicked = PelnoTro.Resources.Properties.Resources.nDiez_clicked;
            RN11Normal = PelnoTro.Resources.Properties.Resources.n11;
            // RN12 has a plain triplet and a _de triplet, six fields in all. Both sets are loaded
            // here unconditionally, so the choice between them is left to the code that reads the
            // fields.
            RN12Active = PelnoTro.Resources.Properties.Resources.n12_active;
            RN12ActiveDe = PelnoTro.Resources.Properties.Resources.n12_active_de;
            RN12Clicked = PelnoTro.Resources.Properties.Resources.n12_clicked;
            RN12ClickedDe = PelnoTro.Resources.Properties.Resources.n12_clicked_de;
            RN12Normal = PelnoTro.Resources.Properties.Resources.n12;
            RN12NormalDe = PelnoTro.Resources.Properties.Resources.n12_de;
            // RN1 returns to the plain pattern: n1_active, n1_clicked and the bare n1. Keys 2
            // through 9 below repeat the same shape.
            RN1Active = PelnoTro.Resources.Properties.Resources.n1_active;
            RN1Clicked = PelnoTro.Resources.Properties.Resources.n1_clicked;
            RN1Normal = PelnoTro.Resources.Properties.Resources.n1;
            RN2Active = PelnoTro.Resources.Properties.Resources.n2_active;
            RN2Clicked = PelnoTro.Resources.Properties.Resources.n2_clicked;
            RN2Normal = PelnoTro.Resources.Properties.Resources.n2;
            RN3Active = PelnoTro.Resources.Properties.Resources.n3_active;
            RN3Clicked = PelnoTro.Resources.Properties.Resources.n3_clicked;
            RN3Normal = PelnoTro.Resources.Properties.Resources.n3;
            RN4Active = PelnoTro.Resources.Properties.Resources.n4_active;
            RN4Clicked = PelnoTro.Resources.Properties.Resources.n4_clicked;
            RN4Normal = PelnoTro.Resources.Properties.Resources.n4;
            RN5Active = PelnoTro.Resources.Properties.Resources.n5_active;
            RN5Clicked = PelnoTro.Resources.Properties.Resources.n5_clicked;
            RN5Normal = PelnoTro.Resources.Properties.Resources.n5;
            RN6Active = PelnoTro.Resources.Properties.Resources.n6_active;
            RN6Clicked = PelnoTro.Resources.Properties.Resources.n6_clicked;
            RN6Normal = PelnoTro.Resources.Properties.Resources.n6;
            RN7Active = PelnoTro.Resources.Properties.Resources.n7_active;
            RN7Clicked = PelnoTro.Resources.Properties.Resources.n7_clicked;
            RN7Normal = PelnoTro.Resources.Properties.Resources.n7;
            RN8Active = PelnoTro.Resources.Properties.Resources.n8_active;
            RN8Clicked = PelnoTro.Resources.Properties.Resources.n8_clicked;
            RN8Normal = PelnoTro.Resources.Properties.Resources.n8;
            RN9Active = PelnoTro.Resources.Properties.Resources.n9_active;
            RN9Clicked = PelnoTro.Resources.Properties.Resources.n9_clicked;
            RN9Normal = PelnoTro.Resources.Properties.Resources.n9;
            // The nm status images cover away, dnd, offline and online, followed by
            // nm_without_opacity.
            RNmAway = PelnoTro.Resources.Properties.Resources.nm_away;
            RNmDnd = PelnoTro.Resources.Properties.Resources.nm_dnd;
            RNmOffline = PelnoTro.Resources.Properties.Resources.nm_offline;
            RNmOnline = PelnoTro.Resources.Properties.Resources.nm_online;
            RNmWithoutOpacity = PelnoTro.Resources.Properties.Resources.nm_without_opacity;
            // RNormalState completes the unprefixed state images with RActiveState and
            // RClickedState.
            RNormalState = PelnoTro.Resources.Properties.Resources.normal;
            // RNotesTitle and RNoteView read notes_title and noteView. These two images have no
            // state variants.
            RNotesTitle = PelnoTro.Resources.Properties.Resources.notes_title;
            RNoteView = PelnoTro.Resources.Properties.Resources.noteView;
            // RExchangeOnlineAddressBook and RExchangeOnlineBookOffline read
            // address_book_exch_active and address_book_exch_n_active. ROnlineAddressBook and
            // ROnlineBookOffline read camel-case accessors, so the Exchange pair and the other
            // pair are separate resources.
            RExchangeOnlineAddressBook = PelnoTro.Resources.Properties.Resources.address_book_exch_active;
            RExchangeOnlineBookOffline = PelnoTro.Resources.Properties.Resources.address_book_exch_n_active;
            ROnlineAddressBook = PelnoTro.Resources.Properties.Resources.onlineAddressBook;
            ROnlineBookOffline = PelnoTro.Resources.Properties.Resources.onlineBookOffline;
            // The open-file and open-folder triplets use the triple-underscore convention.
            ROpenFileActive = PelnoTro.Resources.Properties.Resources.open_file___active;
            ROpenFileClicked = PelnoTro.Resources.Properties.Resources.open_file___clicked;
            ROpenFileNormal = PelnoTro.Resources.Properties.Resources.open_file___normal;
            ROpenFolderActive = PelnoTro.Resources.Properties.Resources.open_folder___active;
            ROpenFolderClicked = PelnoTro.Resources.Properties.Resources.open_folder___clicked;
            ROpenFolderNormal = PelnoTro.Resources.Properties.Resources.open_folder___normal;
            // RopupAnswerNormal1 reads Popup_answer_normal_1 and sits among the pause images
            // rather than with the other popup answer fields. RPopupAnswerActive1 and
            // RPopupAnswerClicked1 complete its triplet a few lines down.
            RopupAnswerNormal1 = PelnoTro.Resources.Properties.Resources.Popup_answer_normal_1;
            // Pause and play each have _records normal, active and clicked images. Play also has a
            // separate set without the _records suffix, plus play_disable.
            RPauseActiveRecords = PelnoTro.Resources.Properties.Resources.pause_active_records;
            RPauseClickedRecords = PelnoTro.Resources.Properties.Resources.pause_clicked_records;
            RPauseNormalRecords = PelnoTro.Resources.Properties.Resources.pause_normal_records;
            // RPhones is a single image.
            RPhones = PelnoTro.Resources.Properties.Resources.phones;
            RPlayActive = PelnoTro.Resources.Properties.Resources.play_active;
            RPlayActiveRecords = PelnoTro.Resources.Properties.Resources.play_active_records;
            RPlayClicked = PelnoTro.Resources.Properties.Resources.play_clicked;
            RPlayClickedRecords = PelnoTro.Resources.Properties.Resources.play_clicked_records;
            // RPlayDisable has no counterpart among the pause images, so the disabled look exists
            // only for play.
            RPlayDisable = PelnoTro.Resources.Properties.Resources.play_disable;
            RPlayNormal = PelnoTro.Resources.Properties.Resources.play_normal;
            RPlayNormalRecords = PelnoTro.Resources.Properties.Resources.play_normal_records;
            // RPlus reads plus and is separate from the Add images near the top.
            RPlus = PelnoTro.Resources.Properties.Resources.plus;
            RPopupAnswerActive1 = PelnoTro.Resources.Properties.Resources.Popup_answer_active_1;
            RPopupAnswerClicked1 = PelnoTro.Resources.Properties.Resources.Popup_answer_clicked_1;
            // Popup close has only two fields, popup_close_normal and popup_close_active_clicked,
            // so one image serves both the hover and the pressed state.
            RPopupCloseActiveClicked = PelnoTro.Resources.Properties.Resources.popup_close_active_clicked;
            RPopupCloseNormal = PelnoTro.Resources.Properties.Resources.popup_close_normal;
            // The popup hang triplet mixes accessor casing: popup_hang_ for the active and clicked
            // images and Popup_hang_ for the normal one. Generated accessor names are
            // case-sensitive, so each line must match its own resource.
            RPopupHangActive1 = PelnoTro.Resources.Properties.Resources.popup_hang_active_1;
            RPopupHangClicked1 = PelnoTro.Resources.Properties.Resources.popup_hang_clicked_1;
            RPopupHangNormal1 = PelnoTro.Resources.Properties.Resources.Popup_hang_normal_1;
            // The popup more, notes and notification triplets read accessors with the _normal,
            // _active and _clicked suffixes. Their capitalisation differs between the Popup_ and
            // PopupNotification_ forms.
            RPopupMoreActive = PelnoTro.Resources.Properties.Resources.Popup_more_active;
            RPopupMoreClicked = PelnoTro.Resources.Properties.Resources.Popup_more_clicked;
            RPopupMoreNormal = PelnoTro.Resources.Properties.Resources.Popup_more_normal;
            RPopupNotesActive = PelnoTro.Resources.Properties.Resources.Popup_notes_active;
            RPopupNotesClicked = PelnoTro.Resources.Properties.Resources.Popup_notes_clicked;
            RPopupNotesNormal = PelnoTro.Resources.Properties.Resources.Popup_notes_normal;
            RPopupNotificationActive = PelnoTro.Resources.Properties.Resources.PopupNotification_active;
            RPopupNotificationClicked = PelnoTro.Resources.Properties.Resources.PopupNotification_clicked;
            RPopupNotificationNormal = PelnoTro.Resources.Properties.Resources.PopupNotification_normal;
            // RPopupPickup and RPopupHangup read popup_pickup and popup_hangup. They are single
            // images, distinct from the answer and hang triplets above.
            RPopupPickup = PelnoTro.Resources.Properties.Resources.popup_pickup;
            RPopupHangup = PelnoTro.Resources.Properties.Resources.popup_hangup;
            // RPopupSip reads the accessor spelled poup_sip, and RPopupSkype reads Popup_skype.
            RPopupSip = PelnoTro.Resources.Properties.Resources.poup_sip;
            RPopupSkype = PelnoTro.Resources.Properties.Resources.Popup_skype;
            RPopupTime = PelnoTro.Resources.Properties.Resources.Popup_time;
            // RPprocessBar reads process_bar1, keeping the digit from the accessor name.
            RPprocessBar = PelnoTro.Resources.Properties.Resources.process_bar1;
            // In the preferences triplet, every state carries a suffix, including _normal.
            RPreferencesActive = PelnoTro.Resources.Properties.Resources.preferences_active;
            RPreferencesClicked = PelnoTro.Resources.Properties.Resources.preferences_clicked;
            RPreferencesNormal = PelnoTro.Resources.Properties.Resources.preferences_normal;
            // RProfileIcon and RQuestion read profile and Question, which are single images.
            RProfileIcon = PelnoTro.Resources.Properties.Resources.profile;
            RQuestion = PelnoTro.Resources.Properties.Resources.Question;
            // RReceivedCall and RReceivedCallSkype pair with the dialed-call images near the top.
            RReceivedCall = PelnoTro.Resources.Properties.Resources.received_call;
            RReceivedCallSkype = PelnoTro.Resources.Properties.Resources.received_call_skype;
            RReconnect = PelnoTro.Resources.Properties.Resources.reconnect;
            // For the record button, normal reads the bare record accessor and _active and
            // _clicked add the other states. Two further images, record_blink_active and
            // record_blink_blank, are loaded alongside them.
            RRecordActive = PelnoTro.Resources.Properties.Resources.record_active;
            RRecordBlinkActive = PelnoTro.Resources.Properties.Resources.record_blink_active;
            RRecordBlinkBlank = PelnoTro.Resources.Properties.Resources.record_blink_blank;
            RRecordClicked = PelnoTro.Resources.Properties.Resources.record_clicked;
            RRecordNormal = PelnoTro.Resources.Properties.Resources.record;
            // RRecordsTitle and RRecordWav read records_title and Record_WAV. They are single
            // images.
            RRecordsTitle = PelnoTro.Resources.Properties.Resources.records_title;
            RRecordWav = PelnoTro.Resources.Properties.Resources.Record_WAV;
            // The refresh triplet uses the triple-underscore convention.
            RRefreshActive = PelnoTro.Resources.Properties.Resources.refresh___active;
            RRefreshClicked = PelnoTro.Resources.Properties.Resources.refresh___clicked;
            RRefreshNormal = PelnoTro.Resources.Properties.Resources.refresh___normal;
            // The Remove triplet reads capitalised accessors (Remove, Remove_active,
            // Remove_clicked). The remove-user-picture triplet after it uses lowercase names.
            RRemove = PelnoTro.Resources.Properties.Resources.Remove;
            RRemoveActive = PelnoTro.Resources.Properties.Resources.Remove_active;
            RRemoveClicked = PelnoTro.Resources.Properties.Resources.Remove_clicked;
            RRemoveUserPicActive = PelnoTro.Resources.Properties.Resources.remove_user_pic_active;
            RRemoveUserPicClicked = PelnoTro.Resources.Properties.Resources.remove_user_pic_clicked;
            RRemoveUserPicNormal = PelnoTro.Resources.Properties.Resources.remove_user_pic_normal;
            // All three Restore accessors carry a suffix and a capital R, Restore_normal included.
            RRestoreActive = PelnoTro.Resources.Properties.Resources.Restore_active;
            RRestoreClicked = PelnoTro.Resources.Properties.Resources.Restore_clicked;
            RRestoreNormal = PelnoTro.Resources.Properties.Resources.Restore_normal;
            // Right mirrors left, with a plain triplet followed by a right-arrow pair that has no
            // clicked state.
            RRight = PelnoTro.Resources.Properties.Resources.right;
            RRightActive = PelnoTro.Resources.Properties.Resources.right_active;
            RRightArrowActive = PelnoTro.Resources.Properties.Resources.right_arrow_active;
            RRightArrowNormal = PelnoTro.Resources.Properties.Resources.right_arrow_normal;
            RRightClicked = PelnoTro.Resources.Properties.Resources.right_clicked;
            // RSalesforce and RSalesforceCombo are single images. RSfOffline and RSfOnline a few
            // lines down read salesforce___na and salesforce___act.
            RSalesforce = PelnoTro.Resources.Properties.Resources.salesforce;
            RSalesforceCombo = PelnoTro.Resources.Properties.Resources.salesforce_combo;
            RSendFileIcon = PelnoTro.Resources.Properties.Resources.send_file_Icon;
            // RSendSms and RSendSms1 read two distinct accessors, send_sms and send_sms1.
            RSendSms = PelnoTro.Resources.Properties.Resources.send_sms;
            RSendSms1 = PelnoTro.Resources.Properties.Resources.send_sms1;
            RSfOffline = PelnoTro.Resources.Properties.Resources.salesforce___na;
            RSfOnline = PelnoTro.Resources.Properties.Resources.salesforce___act;
            // The SIP presence images mix casing, with SIP_away beside sip_dnd, sip_offline and
            // sip_online, so each accessor name must be copied exactly.
            RSipAway = PelnoTro.Resources.Properties.Resources.SIP_away;
            RSipDnd = PelnoTro.Resources.Properties.Resources.sip_dnd;
            // The SIP call icons for incoming, missed and outgoing calls read SIP_ prefixed
            // accessors. The Skype call icons below follow the same pattern.
            RSipIncomingCall = PelnoTro.Resources.Properties.Resources.SIP_Incoming_Call;
            RSipMissedCall = PelnoTro.Resources.Properties.Resources.SIP_MissedCall;
            RSipOffline = PelnoTro.Resources.Properties.Resources.sip_offline;
            RSipOnline = PelnoTro.Resources.Properties.Resources.sip_online;
            RSipOutgoingCall = PelnoTro.Resources.Properties.Resources.SIP_Outgoing_Call;
            RSipWithoutOpacity = PelnoTro.Resources.Properties.Resources.sip_without_opacity;
            // RSkype reads Skype. Skype presence then has two parallel sets, Skype_Away, DND,
            // Offline and Online and the same names with a 2 suffix, each loaded into its own
            // field.
            RSkype = PelnoTro.Resources.Properties.Resources.Skype;
            RSkypeAway = PelnoTro.Resources.Properties.Resources.Skype_Away;
            RSkypeAway2 = PelnoTro.Resources.Properties.Resources.Skype_Away2;
            RSkypeBlueWithoutOpacity = PelnoTro.Resources.Properties.Resources.skype_blue_without_opacity;
            RSkypeDnd = PelnoTro.Resources.Properties.Resources.Skype_DND;
            RSkypeDnd2 = PelnoTro.Resources.Properties.Resources.Skype_DND2;
            // RSkypeErrorConnetction and RSkypeImSmall are single images. The first field name is
            // spelled as declared, matching its accessor.
            RSkypeErrorConnetction = PelnoTro.Resources.Properties.Resources.skype_error_connetction;
            RSkypeImSmall = PelnoTro.Resources.Properties.Resources.skype_im_small;
            RSkypeIncomingCall = PelnoTro.Resources.Properties.Resources.Skype_Incoming_Call;
            RSkypeMissedCall = PelnoTro.Resources.Properties.Resources.Skype_MissedCall;
            RSkypeOffline = PelnoTro.Resources.Properties.Resources.Skype_Offline;
            RSkypeOffline2 = PelnoTro.Resources.Properties.Resources.Skype_Offline2;
            RSkypeOnline = PelnoTro.Resources.Properties.Resources.Skype_Online;
            RSkypeOnline2 = PelnoTro.Resources.Properties.Resources.Skype_Online2;
            RSkypeOutgoingCall = PelnoTro.Resources.Properties.Resources.Skype_Outgoing_Call;
            // Among the Lync images, RLyncOffline reads lync_not_active, while the other three
            // read accessors named after their status.
            RLyncOnline = PelnoTro.Resources.Properties.Resources.lync_online;
            RLyncOffline = PelnoTro.Resources.Properties.Resources.lync_not_active;
            RLyncBusy = PelnoTro.Resources.Properties.Resources.lync_busy;
            RLyncAway = PelnoTro.Resources.Properties.Resources.lync_away;
            // Among the ICQ images, RICQOffline reads icq_not_active and the dnd image is loaded
            // into the field declared as RICQDNDy.
            RICQOnline = PelnoTro.Resources.Properties.Resources.icq_online;
            RICQAway = PelnoTro.Resources.Properties.Resources.icq_away;
            RICQDNDy = PelnoTro.Resources.Properties.Resources.icq_dnd;
            RICQOffline = PelnoTro.Resources.Properties.Resources.icq_not_active;
            // RSmile reads the smile accessor. The emoticons after it each read a smiles_ accessor
            // with a capitalised mood word.
            RSmile = PelnoTro.Resources.Properties.Resources.smile;
            RSmilesAngry = PelnoTro.Resources.Properties.Resources.smiles_Angry;
            RSmilesBigSmile = PelnoTro.Resources.Properties.Resources.smiles_BigSmile;
            RSmilesChat = PelnoTro.Resources.Properties.Resources.smiles_Chat;
            RSmilesClever = PelnoTro.Resources.Properties.Resources.smiles_Clever;
            RSmilesConfused = PelnoTro.Resources.Properties.Resources.smiles_Confused;
            RSmilesCool = PelnoTro.Resources.Properties.Resources.smiles_Cool;
            RSmilesCry = PelnoTro.Resources.Properties.Resources.smiles_Cry;
            RSmilesGoof = PelnoTro.Resources.Properties.Resources.smiles_Goof;
            RSmilesHeadphones = PelnoTro.Resources.Properties.Resources.smiles_Headphones;
            RSmilesJoy = PelnoTro.Resources.Properties.Resources.smiles_Joy;
            RSmilesKiss = PelnoTro.Resources.Properties.Resources.smiles_Kiss;
            RSmilesLove = PelnoTro.Resources.Properties.Resources.smiles_Love;
            RSmilesOhNo = PelnoTro.Resources.Properties.Resources.smiles_OhNo;
            RSmilesPirate = PelnoTro.Resources.Properties.Resources.smiles_Pirate;
            RSmilesQuiet = PelnoTro.Resources.Properties.Resources.smiles_Quiet;
            RSmilesSad = PelnoTro.Resources.Properties.Resources.smiles_Sad;
            RSmilesSmiley = PelnoTro.Resources.Properties.Resources.smiles_Smiley;
            RSmilesStar = PelnoTro.Resources.Properties.Resources.smiles_Star;
            RSmilesTriumph = PelnoTro.Resources.Properties.Resources.smiles_Triumph;
            RSmilesWink = PelnoTro.Resources.Properties.Resources.smiles_Wink;
            // The SMS button takes its normal image from sms_normal, while the bare sms accessor
            // goes to RSmsIcon. SMS history uses SMS_History for its normal state and also loads a
            // separate smshistory_new image.
            RSmsActive = PelnoTro.Resources.Properties.Resources.sms_active;
            RSmsClicked = PelnoTro.Resources.Properties.Resources.sms_clicked;
            RSmsHistoryActive = PelnoTro.Resources.Properties.Resources.SMS_History_active;
            RSmsHistoryClicked = PelnoTro.Resources.Properties.Resources.SMS_History_clicked;
            RSmsHistoryNew = PelnoTro.Resources.Properties.Resources.smshistory_new;
            RSmsHistoryNormal = PelnoTro.Resources.Properties.Resources.SMS_History;
            RSmsIcon = PelnoTro.Resources.Properties.Resources.sms;
            RSmsNormal = PelnoTro.Resources.Properties.Resources.sms_normal;
            RSmsTitle = PelnoTro.Resources.Properties.Resources.sms_title;
            // Sort and unsort each use normal, mouse_over and pressed accessors, matching the fil
            // images rather than the active and clicked scheme.
            RSortMouseOver = PelnoTro.Resources.Properties.Resources.sort_mouse_over;
            RSortNormal = PelnoTro.Resources.Properties.Resources.sort_normal;
            RSortPressed = PelnoTro.Resources.Properties.Resources.sort_pressed;
            // The speaker has two triplets, speaker_off and speak_mute, each with a bare normal
            // accessor plus _active and _clicked.
            RSpeakerOff = PelnoTro.Resources.Properties.Resources.speaker_off;
            RSpeakerOffActive = PelnoTro.Resources.Properties.Resources.speaker_off_active;
            RSpeakerOffClicked = PelnoTro.Resources.Properties.Resources.speaker_off_clicked;
            RSpeakMute = PelnoTro.Resources.Properties.Resources.speak_mute;
            RSpeakMuteActive = PelnoTro.Resources.Properties.Resources.speak_mute_active;
            RSpeakMuteClicked = PelnoTro.Resources.Properties.Resources.speak_mute_clicked;
            // In the split-area triplet, every state carries a suffix and it pairs with the
            // join-areas triplet above.
            RSplitAreaActive = PelnoTro.Resources.Properties.Resources.split_area_active;
            RSplitAreaClicked = PelnoTro.Resources.Properties.Resources.split_area_clicked;
            RSplitAreaNormal = PelnoTro.Resources.Properties.Resources.split_area_normal;
            // RStartChat is a single image, and the stop triplet after it carries a suffix on
            // every state.
            RStartChat = PelnoTro.Resources.Properties.Resources.start_chat;
            RStopActive = PelnoTro.Resources.Properties.Resources.stop_active;
            RStopClicked = PelnoTro.Resources.Properties.Resources.stop_clicked;
            RStopNormal = PelnoTro.Resources.Properties.Resources.stop_normal;
            // RTimeFilter and RTimeIcon read time_filter and time, which are single images.
            RTimeFilter = PelnoTro.Resources.Properties.Resources.time_filter;
            RTimeIcon = PelnoTro.Resources.Properties.Resources.time;
            // RToday and RTodayAct are a plain and _act pair, separate from the heute pair.
            RToday = PelnoTro.Resources.Properties.Resources.today;
            RTodayAct = PelnoTro.Resources.Properties.Resources.today_act;
            // RToolStripBar and RTransferTo are single images. The trick bar fields between them
            // were covered with RDownTrickBar.
            RToolStripBar = PelnoTro.Resources.Properties.Resources.toolStripBar;
            RTopTrickBar = PelnoTro.Resources.Properties.Resources.TopTrickBar;
            RTransferTo = PelnoTro.Resources.Properties.Resources.transfer_to;
            RTrickBar = PelnoTro.Resources.Properties.Resources.TrickBar;
            // The try-again triplet uses the triple-underscore convention.
            RTryAgainActive = PelnoTro.Resources.Properties.Resources.try_again___active;
            RTryAgainClicked = PelnoTro.Resources.Properties.Resources.try_again___clicked;
            RTryAgainNormal = PelnoTro.Resources.Properties.Resources.try_again___normal;
            RTtrickBarEnabled = PelnoTro.Resources.Properties.Resources.TrickBarEnabled;
            // Twitter has offline and online images for accounts and a separate offline and online
            // pair for followers, plus twitter_without_opacity.
            RTwitterOffline = PelnoTro.Resources.Properties.Resources.twitter_offline;
            RTwitterOnline = PelnoTro.Resources.Properties.Resources.twitter_online;
            RTwitterFollowerOnline = PelnoTro.Resources.Properties.Resources.twitter_follower_online;
            RTwitterFollowerOffline = PelnoTro.Resources.Properties.Resources.twitter_follower_offline;
            RTwitterWithoutOpacity = PelnoTro.Resources.Properties.Resources.twitter_without_opacity;
            // The unsort images mirror the sort set with the same mouse_over and pressed naming.
            RUnsortMouseOver = PelnoTro.Resources.Properties.Resources.unsort_mouse_over;
            RUnsortNormal = PelnoTro.Resources.Properties.Resources.unsort_normal;
            RUnsortPressed = PelnoTro.Resources.Properties.Resources.unsort_pressed;
            // In the up triplet, normal is the bare up accessor, mirroring down.
            RUp = PelnoTro.Resources.Properties.Resources.up;
            RUpActive = PelnoTro.Resources.Properties.Resources.up_active;
            RUpClicked = PelnoTro.Resources.Properties.Resources.up_clicked;
            // RExchangeUpdateAddressBook and RUpdateAddressBook both read UpdateAddressBook, so
            // they start from one resource. This differs from the online address-book images
            // above, which use separate resources. RUpdateBook reads UpdateBook.
            RExchangeUpdateAddressBook = PelnoTro.Resources.Properties.Resources.UpdateAddressBook;
            RUpdateAddressBook = PelnoTro.Resources.Properties.Resources.UpdateAddressBook;
            RUpdateBook = PelnoTro.Resources.Properties.Resources.UpdateBook;
            // RUserMale and RVertical are single images.
            RUserMale = PelnoTro.Resources.Properties.Resources.UserMale;
            RVertical = PelnoTro.Resources.Properties.Resources.vertical;
            // RVKOffline reads vk___an and RVKOnline reads vk___active. RVkontakte16 reads
            // vk___active again, so one online image serves both names.
            RVKOffline = PelnoTro.Resources.Properties.Resources.vk___an;
            RVKOnline = PelnoTro.Resources.Properties.Resources.vk___active;
            RVkontakte16 = PelnoTro.Resources.Properties.Resources.vk___active;
            // RVkontakteWithoutOpacity reads vk_opacity, which breaks the _without_opacity naming
            // used by the other services.
            RVkontakteWithoutOpacity = PelnoTro.Resources.Properties.Resources.vk_opacity;
            // RVolumeRecords belongs with the record-player controls but is a single image.
            RVolumeRecords = PelnoTro.Resources.Properties.Resources.volume_records;
            // RWeek and RWoche are separate plain and _act pairs, read from week and woche.
            RWeek = PelnoTro.Resources.Properties.Resources.week;
            RWeekAct = PelnoTro.Resources.Properties.Resources.week_act;
            RWoche = PelnoTro.Resources.Properties.Resources.woche;
            RWocheAct = PelnoTro.Resources.Properties.Resources.woche_act;
            // The XMPP presence images for away, dnd, offline and online read capitalised XMPP_
            // accessors.
            RXmppAway = PelnoTro.Resources.Properties.Resources.XMPP_Away;
            RXmppDnd = PelnoTro.Resources.Properties.Resources.XMPP_DND;
            RXmppOffline = PelnoTro.Resources.Properties.Resources.XMPP_Offline;
            RXmppOnline = PelnoTro.Resources.Properties.Resources.XMPP_Online;
            // RNewPostIcon and RAddPhotoButtonImage read new_post and add_phoho_button_image. The
            // accessor spelling must be kept for the line to compile.
            RNewPostIcon = PelnoTro.Resources.Properties.Resources.new_post;
            RAddPhotoButtonImage = PelnoTro.Resources.Properties.Resources.add_phoho_button_image;
            // The publish-window triplet is listed in normal, active, clicked order, while most
            // triplets in this constructor list active first. Order has no effect on the result.
            RPublishWindowButtonNormal = PelnoTro.Resources.Properties.Resources.publish_window___normal;
            RPublishWindowButtonActive = PelnoTro.Resources.Properties.Resources.publish_window___active;
            RPublishWindowButtonClicked = PelnoTro.Resources.Properties.Resources.publish_window___clicked;
            // Like and retweet each have four images: active and not-active, each with a plain and
            // a mouse-over variant.
            RLikeActive = PelnoTro.Resources.Properties.Resources.like_Active;
            RLikeActiveMouseOver = PelnoTro.Resources.Properties.Resources.like_mouseOver;
            RLikeNotActive = PelnoTro.Resources.Properties.Resources.like_NotActive;
            // RLikeNotActiveMouseOver reads the accessor spelled like_notAactiveMouseOver. The
            // retweet accessors use a different casing, such as retweet_notActive_MouseOver.
            RLikeNotActiveMouseOver = PelnoTro.Resources.Properties.Resources.like_notAactiveMouseOver;
            RRetweetActive = PelnoTro.Resources.Properties.Resources.retweet_Active;
            RRetweetActiveMouseOver = PelnoTro.Resources.Properties.Resources.retweet_Active_MouseOver;
            RRetweetNotActive = PelnoTro.Resources.Properties.Resources.retweet_NotActive;
            RRetweetNotActiveMouseOver = PelnoTro.Resources.Properties.Resources.retweet_notActive_MouseOver;
            // Reply has a plain image and a mouse-over image, with no clicked variant.
            RReply = PelnoTro.Resources.Properties.Resources.Reply;
            RReplyMouseOver = PelnoTro.Resources.Properties.Resources.Reply_MouseOver;
            // RDelete and RDeleteMouseOver read delete_Icon and delete_MouseOver. This two-state
            // set is separate from the delete___ triplet loaded into RDeleteNormal, RDeleteActive
            // and RDeleteClicked.
            RDelete = PelnoTro.Resources.Properties.Resources.delete_Icon;
            RDeleteMouseOver = PelnoTro.Resources.Properties.Resources.delete_MouseOver;
            // The LinkedIn pair is linkedin_active and linkedin_disabled, with no hover state.
            RLinkedInActive = PelnoTro.Resources.Properties.Resources.linkedin_active;
            RLinkedInDisabled = PelnoTro.Resources.Properties.Resources.linkedin_disabled;
            // In the not-authorized triplet, the clicked accessor is Not_Authorized_Clicked with
            // extra underscores. The other two are NotAuthorized and NotAuthorized_Active.
            RNotAuthorzation = PelnoTro.Resources.Properties.Resources.NotAuthorized;
            RNotAuthorzationActive = PelnoTro.Resources.Properties.Resources.NotAuthorized_Active;
            RNotAuthorzationClicked = PelnoTro.Resources.Properties.Resources.Not_Authorized_Clicked;
            // For the filter triplet, the normal state reads the bare filter accessor. This set is
            // separate from the clear-filter triplet.
            RFilterNormal = PelnoTro.Resources.Properties.Resources.filter;
            RFilterActive = PelnoTro.Resources.Properties.Resources.filter_active;
            RFilterClicked = PelnoTro.Resources.Properties.Resources.filter_clicked;
            // The timeline settings fields read the settings___ accessors. No other field in this
            // map reads them.
            RTimelineSettingsNormal = PelnoTro.Resources.Properties.Resources.settings___normal;
            RTimelineSettingsActive = PelnoTro.Resources.Properties.Resources.settings___active;
            RTimelineSettingsClicked = PelnoTro.Resources.Properties.Resources.settings___clicked;
            // The contact-method images without opacity for email, fax, mobile, office and other
            // phone each read their own _without_opacity accessor.
            REmailWithoutOpacity = PelnoTro.Resources.Properties.Resources.email_without_opacity;
            RFaxWithoutOpacity = PelnoTro.Resources.Properties.Resources.fax_without_opacity;
            RMobileWithoutOpacity = PelnoTro.Resources.Properties.Resources.mobile_without_opacity;
            ROfficeWithoutOpacity = PelnoTro.Resources.Properties.Resources.office_without_opacity;
            ROtherPhoneWithoutOpacity = PelnoTro.Resources.Properties.Resources.other_without_opacity;
            // RXmppWithoutOpacity reads imwithout_opacity, the same accessor as RImwithoutOpacity,
            // and RAimWithoutOpacity reads aim__NoOpacity, the same as RAIM. Each of these images
            // therefore answers to two names.
            RXmppWithoutOpacity = PelnoTro.Resources.Properties.Resources.imwithout_opacity;
            RAimWithoutOpacity = PelnoTro.Resources.Properties.Resources.aim__NoOpacity;
            // RMobilePhone, ROtherPhone and ROfficePhone pair with RHomePhone above as the
            // phone-type images.
            RMobilePhone = PelnoTro.Resources.Properties.Resources.mobile_phone;
            ROtherPhone = PelnoTro.Resources.Properties.Resources.other_phone;
            ROfficePhone = PelnoTro.Resources.Properties.Resources.office_phone;
            // RDropBox reads dropBox and is a single image.
            RDropBox = PelnoTro.Resources.Properties.Resources.dropBox;
            // The three cloud images cloud_can_sync, cloud_synchronizing and cloud_synchronized
            // are each loaded into their own field.
            RCanSynchronizeCloud = PelnoTro.Resources.Properties.Resources.cloud_can_sync;
            RSynchronizingNowCloud = PelnoTro.Resources.Properties.Resources.cloud_synchronizing;
            RSynchronizedCloud = PelnoTro.Resources.Properties.Resources.cloud_synchronized;
            // These are the last assignments. Once they run, the constructor returns with every
            // declared field set. A field added to the class needs its own line in this body,
            // because nothing else can assign these readonly fields.
            RDirectionArrow = PelnoTro.Resources.Properties.Resources.arrow_transfer;
            ROpenFileFolder = PelnoTro.Resources.Properties.Resources.go_to_folder;
        }

}

}
