/*
 * Declares the enums and interfaces shared by a communications client's windows, calls, chats,
 * settings and social timelines, plus two internal classes in the Protection namespace that
 * transform byte arrays. DataProtector's IsValid and Unpack both take the same shared lock and
 * make the same helper call, differing only in three trailing flags. IsValid reads that call's
 * return value, while Unpack discards it and returns the static ResultBuffer, which it empties
 * first. Encrypt and Decrypt do not take the lock and run Rijndael in CBC mode with a key and IV
 * read from static fields of the helper type. Factory interfaces such as ICallFactory hand out
 * command objects whose Execute signatures match the methods of a provider interface.
 */
namespace SaveWindowPosition
{
    /// <summary>
    /// Enumerates the positions and/or sizes that can be persisted.
    /// </summary>
    enum SaverOption
    {
        /// <summary>
        /// The explicit zero makes OnlySize the default value, so an unset or zeroed SaverOption
        /// saves only the size.
        /// </summary>
        OnlySize = 0,  // Only saves the size of the window
        OnlyLocation,  // Only saves the left/top of the window
        /// <summary>
        /// Follows OnlyLocation, so its value is 2.
        /// </summary>
        Both,          // Saves both
    }
}

namespace Protection
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;

    [eVCI2vV1KZOBEEkkuX.euLidThjefmnbXJffn(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)]
    internal class DataProtector
    {
        /// <summary>
        /// Static and shared by every caller. Unpack resets it to an empty array before its helper
        /// call and returns whatever it holds afterwards, so its callers get an empty array, not
        /// null, when nothing is written to it.
        /// </summary>
        internal static byte[] ResultBuffer;

        /// <summary>
        /// Returns true only when the helper call returns a non-null object; a null return gives
        /// false. An exception from the helper is not caught: it propagates after the finally block
        /// releases the lock.
        /// </summary>
        public static bool IsValid(byte[] data)
        {
            // Declared outside the try so the finally block can release exactly the object that
            // was locked.
            object syncRoot = null;
            bool lockTaken = false;
            try
            {
                // The ref overload sets lockTaken only once the lock is really held, so the
                // finally block never exits a monitor that was not entered. syncRoot is assigned
                // inside the call for the same reason.
                Monitor.Enter(syncRoot = egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                // Same call as in Unpack except the last three flags: here they are false, true,
                // false, and there they are false, false, true.
                if (new egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(null, typeof(DataProtector), null, true, false, false, false, "", "", data, false, true, false) != null)
                {
                    return true;
                }
                return false;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        public static byte[] Unpack(byte[] data)
        {
            // Clears any result left by an earlier call before the lock is taken, so a call whose
            // helper writes nothing returns an empty array instead of stale bytes.
            ResultBuffer = new byte[0];
            bool lockTaken = false;
            object syncRoot = null;
            try
            {
                Monitor.Enter(syncRoot = egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                // The return value is ignored. The result comes back only through ResultBuffer.
                new egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(null, typeof(DataProtector), null, true, false, false, false, "", "", data, false, false, true);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncRoot);
                }
            }
            // Read after the lock has been released.
            return ResultBuffer;
        }

        /// <summary>
        /// Uses the default Rijndael block size of 16 bytes and PKCS7 padding, so the output is
        /// always a whole number of blocks and at least one byte longer than the input. For
        /// example, 20 input bytes give 32 output bytes, 16 input bytes give 32 (a full padding
        /// block is added), and an empty input gives 16. Exceptions are not caught here, unlike in
        /// Decrypt.
        /// </summary>
        public static byte[] Encrypt(byte[] data)
        {
            byte[] inputBuffer = data;
            // Both locals point to the caller's array. The method only reads it, so the input is
            // left unchanged.
            byte[] buffer = inputBuffer;
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Mode = CipherMode.CBC;
            // The key and IV come from static fields. Encrypt and Decrypt must use the same pair
            // for a round trip to succeed.
            ICryptoTransform transform = rijndael.CreateEncryptor(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ea4OgQqEqa, egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.eJoO6Dx5Uu);
            MemoryStream stream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write);
            cryptoStream.Write(buffer, 0, buffer.Length);
            // Writes the final padded block. Without it, the last partial block would never reach
            // the memory stream and the output would be cut short.
            cryptoStream.FlushFinalBlock();
            inputBuffer = stream.ToArray();
            stream.Close();
            return inputBuffer;
        }

        /// <summary>
        /// Any exception is swallowed and null is returned, so callers must check for null. This
        /// covers a null input (the Length access throws), a length that is not a multiple of 16,
        /// and bad padding detected when the final block is flushed. For example, the 32-byte
        /// output of encrypting 20 bytes decrypts back to those 20 bytes.
        /// </summary>
        public static byte[] Decrypt(byte[] data)
        {
            try
            {
                byte[] inputBuffer = data;
                RijndaelManaged rijndael = new RijndaelManaged();
                rijndael.Mode = CipherMode.CBC;
                ICryptoTransform transform = rijndael.CreateDecryptor(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ea4OgQqEqa, egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.eJoO6Dx5Uu);
                MemoryStream stream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write);
                cryptoStream.Write(inputBuffer, 0, inputBuffer.Length);
                // Removes the padding; wrong key material or corrupted data usually fails here and
                // lands in the catch block.
                cryptoStream.FlushFinalBlock();
                byte[] result = stream.ToArray();
                stream.Close();
                cryptoStream.Close();
                return result;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Returns a 16-byte MD5 digest of the bytes from GetKeySource, so equal source strings
        /// always give equal hashes.
        /// </summary>
        public static byte[] GetKeyHash()
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            return md5.ComputeHash(GetKeySource());
        }

        internal static byte[] GetKeySource()
        {
            // Encoding.Unicode is UTF-16 little-endian, two bytes per character for most text.
            // Switching to another encoding would change every hash GetKeyHash produces.
            return Encoding.Unicode.GetBytes(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(0x2DA98));
        }

        public DataProtector()
        {
            hy.SLV0fFIsptsZtjvFft17();
        }

        /// <summary>
        /// Runs once, before any static member is first used, and gives ResultBuffer an initial
        /// empty array.
        /// </summary>
        static DataProtector()
        {
            hy.SLV0fFIsptsZtjvFft17();
            ResultBuffer = new byte[0];
        }
    }

    [eVCI2vV1KZOBEEkkuX.euLidThjefmnbXJffn(Exclude=true, ApplyToMembers=true, StripAfterObfuscation=true)]
    internal class KeyedTransform
    {
        /// <summary>
        /// Builds a new transformer from the key on every call, so no state carries over from one
        /// call to the next. The key string and data go straight through unchanged.
        /// </summary>
        public static byte[] Transform(string key, byte[] data)
        {
            egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ePh30f0gPaK3WuqM11 transformer = new egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ePh30f0gPaK3WuqM11(key);
            return transformer.eshQAwgLJ3(data);
        }

        public KeyedTransform()
        {
            hy.SLV0fFIsptsZtjvFft17();
        }
    }
}

namespace GUI
{
    /// <summary>
    /// Parameterless command. Arguments are bound when a factory creates the object, so callers
    /// only invoke Execute.
    /// </summary>
    public interface ICommandAccount
    {
        void Execute();
    }
}

namespace GUI.Accounts.StatusFactories
{
    using ElleLia.Enums;

    /// <summary>
    /// Fixed commands are exposed as properties. The presence change is a method because its
    /// command depends on the requested status.
    /// </summary>
    public interface IStatusCommandFactory
    {
        ICommandAccount OnlineCommand { get; }
        ICommandAccount OfflineCommand { get; }
        ICommandAccount ReconnectCommand { get; }
        ICommandAccount CorrelateCommand { get; }
        ICommandAccount RemoveOldAccountsCommand { get; }
        /// <summary>
        /// Returns a command tied to one status value. Executing it later uses the status given
        /// here.
        /// </summary>
        ICommandAccount GetChangePresenceCommand(EnuBuddyStatus status);
    }
}

namespace GUI.Calls.Factory
{
    using System;
    using CommunicationProviders.Providers.CounterPath;

    public interface ICallAttendedTransfersCommand
    {
        /// <summary>
        /// Carries the whole transfer object, unlike the other call commands, which take only a
        /// line number.
        /// </summary>
        void Execute(AttendedTransfer transfer);
    }

    public interface ICallCommand
    {
        /// <summary>
        /// Same parameter list as ICallProvider.Call.
        /// </summary>
        void Execute(string displayName, string address, long contactId, GUI.Enums.VoIPType callType);
    }

    public interface ICallConference
    {
        /// <summary>
        /// Used by both AddConference and RemoveConference on ICallFactory, so one interface serves
        /// both directions.
        /// </summary>
        void Execute(byte line);
    }

    /// <summary>
    /// Each property returns one command object. Provider gives the object that raises call-related
    /// events, so listeners subscribe there rather than on the commands.
    /// </summary>
    public interface ICallFactory
    {
        ICallCommand Call { get; }
        ICallConference AddConference { get; }
        ICallConference RemoveConference { get; }
        ICallTransfer Transfer { get; }
        ICallAttendedTransfersCommand AttendedTransfers { get; }
        IRec RecCall { get; }
        ICallProvider Provider { get; }
    }

    /// <summary>
    /// Each method has the same parameters as one command interface: Call as ICallCommand, the
    /// conference and transfer methods as their byte-line commands, CallAttendedTransfer as
    /// ICallAttendedTransfersCommand and Rec as IRec.
    /// </summary>
    public interface ICallProvider
    {
        event EventHandler<CallMessageArgs> Message;
        event EventHandler<SelectionSipAccountArgs> SelectionSipAccount;
        event EventHandler<CallTransferMessageArgs> CallTransfering;
        event EventHandler<CallRecordArgs> SelectionRecordLine;
        /// <summary>
        /// Call lines are identified by a byte throughout these interfaces, so at most 256 distinct
        /// line numbers can be expressed.
        /// </summary>
        void Call(string displayName, string address, long contactId, GUI.Enums.VoIPType callType);
        void AddConference(byte line);
        void RemoveConference(byte line);
        void CallTransfer(byte line);
        void CallAttendedTransfer(AttendedTransfer transfer);
        void Rec();
    }

    public interface ICallTransfer
    {
        void Execute(byte line);
    }

    public interface IRec
    {
        void Execute();
    }
}

namespace GUI.ConnectionState
{
    public interface IState
    {
        void ProcessState();
    }
}

namespace GUI.Controls.Chat
{
    /// <summary>
    /// Three base kinds, each with a group-chat variant. Code that handles one kind of the pair
    /// must also handle the other.
    /// </summary>
    public enum MessageType
    {
        Incoming,
        Outgoing,
        System,
        IncomingGroupChat,
        OutgoingGroupChat,
        SystemGroupChat
    }
}

namespace GUI.Controls.LCD
{
    using ElleLia.Enums;

    public interface ILcdControl
    {
        void SetAccountName(string name);
        void SetLedStatus(GUI.Enums.EnuLcdLeds led, GUI.Enums.EnuLedStatus status);
        void SkypeChangePresence(EnuBuddyStatus newStatus);
        void FacebookChangePresence(EnuBuddyStatus newStatus);
        void GMailChangePresence(EnuBuddyStatus newStatus);
        void VkontakteChangePresence(EnuBuddyStatus newStatus);
        void XmppChangePresence(EnuBuddyStatus newStatus);
        void NovellChangePresence(EnuBuddyStatus newStatus);
        void AIMChangePresence(EnuBuddyStatus newStatus);
    }
}

namespace GUI.DeviceController
{
    using ElleLia.Enums;
    using GarviDex;

    public interface IAudioController
    {
        void SetAutoGainVolume(bool value);
        void SetAutoGainMicrophoneVolume(bool value);
        int VolumeSpeaker { get; set; }
        int VolumeMicrophone { get; set; }
        void SetSpeakerphone(bool value);
        bool MuteSpeakerVolume { get; set; }
        bool MuteMicrophone { get; set; }
        void RefreshDevice(TorbeLioManager profiler);
        bool IsSpeakerPhoneMode { get; }
    }

    public interface IAudioDeviceContainer
    {
        void InitProtocol(EnuProtocols type);
    }
}

namespace GUI.Enums
{
    /// <summary>
    /// None is the last member, value 14. The default value is Sip (0), not None, so an unset field
    /// means the first LED.
    /// </summary>
    public enum EnuLcdLeds
    {
        Sip,
        Im,
        Gw,
        Skype,
        NM,
        Facebook,
        GTalk,
        SF,
        Vk,
        Twitter,
        AIM,
        ICQ,
        LinkedIn,
        Garrivan,
        None
    }

    /// <summary>
    /// Default is Off.
    /// </summary>
    public enum EnuLedStatus
    {
        Off,
        On,
        Error
    }

    public enum EnuOnHideInTray
    {
        Hide,
        Close,
        None
    }

    /// <summary>
    /// Cancel has value 0, so an uninitialized result reads as Cancel rather than OK or Error.
    /// </summary>
    public enum EnuSignInResult
    {
        Cancel,
        OK,
        Error,
        eMailOrPasswordIncorrect,
        ProxyAutorizationRequired,
        ProxyError
    }

    public enum HistoryItemType
    {
        Call,
        SMS
    }

    /// <summary>
    /// Values are explicit and not in declaration order: SkipRegistration is 2 while Back is 3, and
    /// no member has value 5. Reordering these lines does not change any value, and Enum.IsDefined
    /// returns false when 5 is cast to this type.
    /// </summary>
    public enum RegistrationResult
    {
        DontDoAnything = 0,
        SignIn = 1,
        Back = 3,
        SkipRegistration = 2,
        Retry = 4,
        GoFurther = 6
    }

    public enum RegistrationStart
    {
        FirstTime,
        FromTools
    }

    /// <summary>
    /// The default value is Sip.
    /// </summary>
    public enum VoIPType
    {
        Sip,
        Skype,
        PhoneNumber
    }
}

namespace GUI.Forms
{
    public interface IHideInTray
    {
        /// <summary>
        /// Read-only. It reports the member of EnuOnHideInTray that applies to the implementing
        /// window.
        /// </summary>
        GUI.Enums.EnuOnHideInTray OnHideInTray { get; }
    }
}

namespace GUI.Infrastructure
{
    using System;

    /// <summary>
    /// Each flag covers one account type. StateChanged lets listeners know they should read the
    /// flags again, since nothing here pushes new values.
    /// </summary>
    public interface IAccountsState
    {
        bool KomnicatorIsEnabled { get; }
        bool XMPPIsEnabled { get; }
        bool VKIsEnabled { get; }
        bool FacebookIsEnabled { get; }
        bool GPlusIsEnabled { get; }
        bool NovellIsEnabled { get; }
        bool AIMIsEnabled { get; }
        bool SkypeIsEnabled { get; }
        bool SipIsEnabled { get; }
        bool GroupWiseIsEnabled { get; }
        bool MsExchangeIsEnabled { get; }
        bool SalesforceIsEnabled { get; }
        bool LinkedInIsEnabled { get; }
        bool GPlusTimeLineIsEnabled { get; }
        bool DropboxIsEnabled { get; }
        bool FacebookTimeLineIsEnabled { get; }
        bool TwitterTimeLineIsEnabled { get; }
        bool LyncIsEnabled { get; }
        bool ICQIsEnabled { get; }
        event EventHandler StateChanged;
    }
}

namespace GUI.Infrastructure.SystemStatistic
{
    /// <summary>
    /// Error is the default value (0).
    /// </summary>
    public enum TokenStatus
    {
        Error,
        Ok,
        Expired,
        Notfound,
        Alive
    }
}

namespace GUI.Notifications
{
    public enum NotificationType
    {
        Call,
        Message
    }
}

namespace GUI.WPF.Screenshot.SCR
{
    /// <summary>
    /// Two members, so the default X is one of the only two valid values.
    /// </summary>
    enum Axis
    {
        X,
        Y
    }
}
namespace GUI.WPF.Screenshot.WPFView
{
    public enum ImageAction
    {
        /// <summary>
        /// Сохранение скриншота
        /// </summary>
        Save,

        /// <summary>
        /// Скопировать скриншот в буфер обмена
        /// </summary>
        CopyToClipboard
    }
}

namespace GUI.WPF.Controls.PhoneDataStorage
{
    using System.Collections.Generic;

    /// <summary>
    /// Returns groups of contacts matching the search pattern.
    /// </summary>
    public interface IPhoneStorage
    {
        IList<PhoneContacsGroup> FindContcts(string patternSearch);
    }
}

namespace GUI.WPF
{
    using System;
    using ElleLia.Common;

    /// <summary>
    /// Each event carries no data except OnActivateWithNumber, which carries a string payload.
    /// </summary>
    public interface IWinProcHandler
    {
        event EventHandler OnShowSettings;
        event EventHandler OnSetOnline;
        event EventHandler OnSetOffline;
        event EventHandler OnSetAway;
        event EventHandler OnSetDisturb;
        event EventHandler OnSetInvisible;
        event EventHandler OnActivateRequest;
        event EventHandler<EventArgs<string>> OnActivateWithNumber;
        event EventHandler OnDeviceChanged;
    }

    public enum SpecialButton
    {
        LeaveGroupChatHost,
        LeaveGroupChatParticipant,
        NewGroupChatInvitation,
        RestartNowOrLater,
        Ok,
        Cancel,
        AcceptDecline
    }
}

namespace GUI.WPF.AccountPresenter
{
    using ElleLia.Enums;

    /// <summary>
    /// SetStatus takes the same status enum as the presence commands and LCD methods above.
    /// </summary>
    public interface IAccountPresenter
    {
        bool IsEnabled { get; }
        void SetStatus(EnuBuddyStatus status);
    }
}

namespace GUI.WPF.Calls.Model
{
    /// <summary>
    /// MicrophoneLastVolume is read-only, unlike the two settable volumes beside it.
    /// </summary>
    public interface IAudioModel
    {
        int SpeakerVolume { get; set; }
        int MicrophoneVolume { get; set; }
        int MicrophoneLastVolume { get; }
    }
}

namespace GUI.WPF.SocialMedia
{
    using System;
    using PelnoTro.UI.Model;

    /// <summary>
    /// InvokeRequired and Invoke let code on another thread check first and then marshal the
    /// delegate through Invoke.
    /// </summary>
    public interface ISocialMediaTab
    {
        bool InvokeRequired { get; }
        object Invoke(Delegate method);
        string TabIcon { get; set; }
        string LimitErrorExceeded { get; set; }
        string AccountName { get; set; }
        GUI.WPF.TimeLine.TimeLineControl UITimeLineControl { get; }
        ITabController TabController { get; set; }
        void ClearCurrentFilter();
        string Header { get; set; }
        string FilterName { get; set; }
        string SearchString { get; set; }
        DateTime DateStart { get; set; }
        DateTime DateEnd { get; set; }
        string IncludingContent { get; set; }
        string ExcludingContent { get; set; }
        ElleLia.Enums.FilterPeriod TabFilterPeriod { get; set; }
        DatePickerState PickerState { get; set; }
        VisualMessanger Messanger { get; set; }
        void ScrollToDown();
        void ScrollToUp();
        void ScrollToEnd();
        void ScrollToTop();
        void ScrollToPageDown();
        void ScrollToPageUp();
    }

    public interface ITabController
    {
        /// <summary>
        /// A Guid identifies each controller independently of the tab's header or filter text.
        /// </summary>
        Guid Id { get; }
        void PostMessageClicked();
        void RefreshTimeline();
        void SetFilter(TimelineFilterModel filter, string filterName);
        void ClearCurrentFilter();
        void UpdateText();
        /// <summary>
        /// Paired with StartRefreshTimer, so a caller that stops the timer can resume it later.
        /// </summary>
        void StopRefreshTimer();
        void StartRefreshTimer();
    }
}

namespace GUI.WPF.Chat
{
    using System;
    using System.Windows;
    using ElleLia.Providers;

    public interface IShowCurrentChat
    {
        string CurrentChatName { get; }
        void ShowCurrentChat();
    }
    /// <summary>
    /// T is the type of item a chat is shown for. ShowChat takes one, and SelectedItem returns one.
    /// </summary>
    public interface IChatController<T>
    {
        T SelectedItem { get; }
        bool WindowIsActive { get; }
        WindowState WindowState { get; }
        bool IsVisible { get; }
        void ShowMinimize();
        void ShowChat(T selectItem);
        void BlinkWindow();
    }
    /// <summary>
    /// Extends IDisposable, so an owner must call Dispose when it finishes with the document.
    /// </summary>
    public interface IChatDocument : IDisposable
    {
        /// <summary>
        /// Uses params, so callers can pass any number of strings, including none.
        /// </summary>
        void AddContent(params string[] content);
        void AddStyles();
        void ScrollToBottom();
        bool IsBuddyWriting { get; set; }
        NotifyTypingMessageType TypingNotifyType { get; set; }
        string GetSelectedText();
        string GetAllChatText();
    }
    public interface ISendScreenShot
    {
        event EventHandler ChatClose;
        string GetProtocolIcon { get; }
        string GetName { get; }
        bool CanSend { get; }
        void SendScreenShotData(GUI.WPF.Screenshot.ScreenshotData screenShotData);
    }
}

namespace GUI.WPF.ContactSelector
{
    using System;
    using System.Collections.Generic;
    using CommunicationProviders.Interfaces;
    using DataStore.Operations.NameResolving;
    using GUI.Enums;

    /// <summary>
    /// Returns a bool and takes an Action to run for synchronization, together with the candidate
    /// contacts and the history record id.
    /// </summary>
    internal interface IHistoryContactSelector
    {
        bool UpdateContactInHistory(IAbstractCall call, string phone, DateTime eventTime,
                                    IEnumerable<ResolvedContactInfo> candidates, long historyCallId,
                                    Action SynchronizeAction, HistoryItemType type);
    }
}

namespace GUI.WPF.Controls.LCDPanel
{
    public enum PresenceType
    {
        Chat,
        Social
    }
}

namespace GUI.WPF.CommunicationCheck.Model
{
    public enum CommunicationCheckStatus
    {
        OK,
        FAIL,
        CHECK
    }
}

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    using GUI.WPF.CommunicationCheck.Model;

    /// <summary>
    /// ThreadRunning reports state. Start and Stop control it, and completion is signalled through
    /// the event.
    /// </summary>
    public interface ICheckThread
    {
        event CommunicationCheckCompleted CommunicationCheckCompletedEvent;
        bool ThreadRunning { get; }
        void Stop();
        void Start();
    }
}

namespace GUI.WPF.Controls
{
    public enum TextBoxDiallerState
    {
        Free,
        Called
    }
}

namespace GUI.WPF.Controls.CallLineItem
{
    using System;
    using ElleLia.Enums;

    public interface ILineState
    {
        event EventHandler<LineStateArgs> StateChanged;
        EnuLineState LineState { get; }
        byte Line { get; }
    }
}

namespace GUI.WPF.Controls.CallLineItem.Model
{
    using System;
    using ElleLia.Enums;

    public interface ICallLineModel
    {
        event EventHandler TimeChanged;
        byte Line { get; }
        string Icon { get; }
        string ResolevName { get; }
        string RemoteContact { get; }
        string TimeCall { get; }
        EnuCallStates State { get; }
        bool IsActive { get; }
        bool DTMFIsEnable { get; }
        string DTMF { get; set; }
    }
}

namespace GUI.WPF.Controls.License
{
    public enum LicenseType
    {
        TrialMode,
        FreeMode,
        LicenseMode,
        Unstable
    }
}

namespace GUI.WPF.Interfaces
{
    public interface ICloseRequestWindow
    {
        void Close();
        bool? DialogResult { get; set; }
    }
}

namespace GUI.WPF.MergeContactSelection
{
    public enum WinDialogResults
    {
        Cancel,
        Yes,
        No
    }
}

namespace GUI.WPF.MultiGroupChat
{
    enum GChatSystemMessageType
    {
        WasRemoved,
        WasAdded
    }
}

namespace GUI.WPF.Registration
{
    public interface ICredentialsSignUp
    {
        string FullName { get; set; }
        string Email { get; set; }
        int BirthYear { get; set; }
        int BirthMonth { get; set; }
        int BirthDay { get; set; }
        string Country { get; set; }
        string Company { get; set; }
        string Mobile { get; set; }
        bool GetInfoByEmail { get; set; }
    }

    public interface ICredentialsSignIn
    {
        string Email { get; set; }
        string Password { get; set; }
    }
}

namespace GUI.WPF.VisualLog
{
    using System;
    using System.Collections.ObjectModel;

    public interface IVisualLogger
    {
        void Log(string message);
        event EventHandler<LogItemArgs> AddedItem;
        ObservableCollection<LogItem> Logs { get; }
    }
}

namespace GUI.WPF.Screenshot.HotKey
{
    using System;

    /// <summary>
    /// Members are bit flags that combine with bitwise OR: Ctrl | Alt is 3 and Ctrl | Shift is 6.
    /// NoRepeat (0x4000) sits far above the other bits, so it can be added without changing them.
    /// </summary>
    [Flags]
    public enum KeyModifier
    {
        None    = 0,
        Alt     = 1,
        Ctrl    = 2,
        NoRepeat= 0x4000,
        Shift   = 4,
        Win     = 8
    }
}
namespace GUI.WPF.Screenshot
{
    using System;
    using System.Windows.Media;

    interface IScreenCapture : IDisposable
    {
        IImageSource MakeImageSource();
    }
    public interface IImageSource : IDisposable
    {
        ImageSource Source { get; }
        IImageSource CopyImageByRectangle(System.Drawing.Rectangle rectangle);
        void Save(string path);
        void SaveToClipboard();
    }
}

namespace GUI.WPF.Settings.Model
{
    public interface IAuthModel
    {
        string UserId { get; set; }
        string Token { get; set; }
        string SecretToken { get; set; }
        string UserName { get; set; }
    }
}
namespace GUI.WPF.Settings.Interface
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Controls;
    using GUI.WPF.Settings.Infrastructure;
    using GUI.WPF.Settings.ViewModel.Accounts;
    using GarviDex;
    using GarviDex.Objects;

    /// <summary>
    /// ReloadProfile takes a whole new profile object instead of changing the current one in place.
    /// </summary>
    public interface ISettingsController
    {
        AccountController AccountController { get; }
        void SaveAccounts();
        void ReloadProfile(TorbeLioManager newProfile);
    }
    /// <summary>
    /// Read-only reconnect flags, one per account type, plus NeedReconnectAll, a list of changed
    /// SIP accounts, and UpdateAudioDevice, the one method that takes an argument.
    /// </summary>
    public interface ISettingData
    {
        bool NeedReconnectAll { get; }
        bool IsNeedReconnectTwitter { get; }
        bool IsNeedReconnectLinkedIn { get; }
        bool IsNeedReconnectIM { get; }
        bool IsNeedReconnecetFacebook { get; }
        bool IsNeedReconnectGoogleTalk { get; }
        bool IsNeedReconnectSip { get; }
        bool IsNeedReconnectGw { get; }
        bool IsNeedReconnectSalesForce { get; }
        List<TorbeLioSip> ChangedSipAccounts { get; }
        bool IsNeedDeleteAddressBooks { get; }
        bool IsNeedDeleteAddressBooksExchange { get; }
        bool IsNeedReconnectNovell { get; }
        bool IsNeedReconnectSkype { get; }
        bool IsNeedReconnectVkontakte { get; }
        bool IsNeedReconnectAIM { get; }
        bool IsNeedReconnectFacebookTimeLine { get; }
        bool IsNeedGoogleTalkTimeLineReconnect { get; }
        bool IsNeedReconnectLyncAccount { get; }
        bool IsNeedICQReconnect { get; }
        bool ShowCloseForm { get; }
        bool UpdateAudioDevice(TorbeLioAudioVideo audioVideoDevices);
    }
    /// <summary>
    /// Each check returns a KeyValuePair whose Key holds the bool outcome and whose Value holds the
    /// matching string.
    /// </summary>
    public interface IChecker
    {
        KeyValuePair<bool, string> CanAdd(Type type);
        KeyValuePair<bool, string> CanAdd(AbstractAccount account);
        /// <summary>
        /// Receives both the edited and the original account, so a check can compare the two.
        /// </summary>
        KeyValuePair<bool, string> CanChange(AbstractAccount account, AbstractAccount originalAccount);
    }
    public interface IAccountsViewPresenter
    {
        ObservableCollection<AbstractAccount> Accounts { get; }
    }
    /// <summary>
    /// CanEdit and CanAdd return a CheckerResult, while Save returns a bool. ValideChanged signals
    /// that IsValid may have changed.
    /// </summary>
    public interface IPresenter
    {
        UserControl Presenter { get; }
        bool IsValid { get; }
        bool Save();
        void Reset();
        void UpdateOldValues();
        GUI.WPF.Settings.Checks.CheckerResult CanEdit();
        GUI.WPF.Settings.Checks.CheckerResult CanAdd();
        AbstractAccount Account { get; }
        event EventHandler ValideChanged;
    }
    public interface IPresenterEdit
    {
        /// <summary>
        /// Returns false with the reason in the out parameter instead of throwing.
        /// </summary>
        bool TryApply(out string error);
        event EventHandler ValideChanged;
        bool IsValid { get; }
        IWindowAccounntEdditController WindowsController { get; }
    }
    public interface IWindowAccounntEdditController
    {
        void Close();
        void ShowMessage(string message);
    }
    public interface ISettingPanel
    {
        UserControl Panel { get; }
        void Save();
        string GetError { get; }
    }

    /// <summary>
    /// Inherits every ISettingData flag and adds a view panel and an error accessor.
    /// </summary>
    public interface ISettingsModel : ISettingData
    {
        UserControl ViewPanel { get; set; }
        string GetError();
    }
}
namespace GUI.WPF.Settings.Enums
{
    /// <summary>
    /// Unchanged is the default value (0).
    /// </summary>
    public enum AccountState
    {
        Unchanged,
        Changed,
        New,
        Deleted
    }
    public enum XmppSubAccount
    {
        Generic,
        GTalk,
        Facebook,
        Vk
    }
}

namespace GUI.WPF.TimeLine.PostForm.Interfaces
{
    using System;
    using System.Collections.ObjectModel;
    using GUI.WPF.TimeLine.PostForm.ViewModel;
    using ElleLia.SocialMedia;
    using ElleLia.SocialMedia.Twitter;

    public interface ICheckedItem
    {
        bool IsChecked { get; set; }
    }
    /// <summary>
    /// PostBySubUser reports its outcome through the bool callback, not a return value.
    /// </summary>
    public interface ISocialSubItem
    {
        void PostBySubUser(string postMessage, SocialPostParameters additionalParameters, Action<bool> callback);
        string AboutText { get; }
        string DisplayName { get; }
        bool IsActive { get; set; }
        string Icon { get; }
    }
    public interface IPostCommands
    {
        ObservableCollection<SocialItem> SocialAccounts { get; }
        int PostID { get; }
        string PostMessage { get; }
        string Privacy { get; }
        string FilePath { get; }
    }
}
namespace GUI.WPF.TimeLine.PostForm.ViewModel
{
    using System;

    /// <summary>
    /// The settable Action lets the owner supply the close routine after construction.
    /// </summary>
    public interface ICloseViewWindow
    {
        Action CloseViewWindow { get; set; }
    }
}

namespace mshtml
{
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid names the COM interface and TypeIdentifier marks this declaration as equivalent to
    /// the same interface declared elsewhere. DefaultMember makes href the default property.
    /// </summary>
    [ComImport,
    Guid("3050F1DA-98B5-11CF-BB82-00AA00BDCE0B"),
    TypeIdentifier,
    DefaultMember("href")]
    public interface IHTMLAnchorElement
    {
        /// <summary>
        /// DispId 0 is the default dispatch member, matching DefaultMember("href"). The string is
        /// marshalled as a BSTR in both the getter and the setter.
        /// </summary>
        string href { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
