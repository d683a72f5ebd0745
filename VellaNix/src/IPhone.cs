/*
 * The top-level COM entry point of a native phone engine. It controls the engine's lifetime
 * through Initialize, Start, AsynStart and Stop. It hands out sub-objects for settings, accounts,
 * calls, sound clips, devices, speaker, microphone, ringer, video, contacts, IM sessions, the dial
 * plan, logging, provisioning, DHCP options and codecs. It also drives DTMF, recording, sound-clip
 * streaming, codec switches and licensing. Every member is forwarded by the runtime to the native
 * object by DispId, which runs from 1 to 40 with 5 and 16 absent.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F25B9F60-18A4-4236-B62B-B4DC877E394D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IPhone
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Start();
        /// <summary>
        /// Time defaults to 13 when omitted. The declaration does not state its unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void Stop([In] int Time = 13);
        [DispId(3)]
        ISettings Settings { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        IAccountList Accounts { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        ICallList Calls { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)]
        ISoundClipList SoundClips { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(8)]
        IDeviceConfiguration DeviceConfiguration { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(9)]
        ISpeaker Speaker { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(10)]
        IMicrophone Microphone { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Ringer is typed as ISpeaker, like Speaker, so both are handled through the same
        /// interface. They are reached through different DispIds, 9 and 11.
        /// </summary>
        [DispId(11)]
        ISpeaker Ringer { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// LocalVideo and RemoteVideo are read-write. Assigning a VideoControl passes its COM
        /// interface pointer to the native side.
        /// </summary>
        [DispId(12)]
        VideoControl LocalVideo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(13)]
        VideoControl RemoteVideo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// StartDTMF and StopDTMF take the same EDTMFTone. Only the start call has PlayOnSpeaker,
        /// so the stop call just names the tone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void StartDTMF([In] EDTMFTone Tone, [In] bool PlayOnSpeaker);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void StopDTMF([In] EDTMFTone Tone);
        [DispId(17)]
        string UserAgent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(18)]
        IContactManager ContactManager { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(19)]
        IInstantMessageSessionList InstantMessageSessions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(19)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Width, Height and FrameRate each default to 0 when omitted, and the native recorder
        /// decides what 0 means. StopRecording, at DispId 0x15 (21), is its counterpart.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartRecording([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] short Width = 0, [In] short Height = 0, [In] short FrameRate = 0);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopRecording();
        [DispId(22)]
        IDialPlanSession DialPlanSession { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(22)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// IsSpeakerPhoneMode has no setter, so on this interface EnableSpeakerPhone is the member
        /// that takes a speaker-phone value.
        /// </summary>
        [DispId(23)]
        bool IsSpeakerPhoneMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        void EnableSpeakerPhone([In] bool Value);
        /// <summary>
        /// StartLogging takes the same parameters and defaults as ILogger.Start: MBSize 0x64, which
        /// is 100, and Files 3. It sits alongside the separate Logger object at DispId 27.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        void StartLogging([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int MBSize = 0x64, [In] short Files = 3);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        void StopLogging();
        [DispId(27)]
        ILogger Logger { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(27)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(28)]
        IProvisioner Provisioner { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(28)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(29)]
        IDhcpOptions DhcpOptions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(29)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// AsynStart takes no arguments and returns nothing, so its outcome cannot be read from the
        /// call itself.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AsynStart();
        [DispId(31)]
        IAudioCodecList AudioCodecs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(32)]
        IVideoCodecList VideoCodecs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Codecs are switched by name string here, while AudioCodecs and VideoCodecs expose the
        /// lists. Any validation of the name happens on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        void EnableAudioCodec([In, MarshalAs(UnmanagedType.BStr)] string CodecName, [In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        void EnableVideoCodec([In, MarshalAs(UnmanagedType.BStr)] string CodecName, [In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        void EnableSIPMessageAdornment([In] bool Value);
        /// <summary>
        /// ErrorCode is an out parameter that the native call writes. It comes before LoopClip and
        /// SendToSpeaker, which both default to true, so callers must always pass a variable for
        /// it.
        /// </summary>
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartStreamingSoundClip([In, MarshalAs(UnmanagedType.BStr)] string Path, out EMediaFileError ErrorCode, [In] bool LoopClip = true, [In] bool SendToSpeaker = true);
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopStreamingSoundClip();
        /// <summary>
        /// Initialize sits apart from Start and AsynStart, and nothing in the declaration enforces
        /// which of them must be called first.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize();
        /// <summary>
        /// SetLicenseDirectory and SetLicenseKey each take one BSTR, and neither returns a value or
        /// an out status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27)]
        void SetLicenseDirectory([In, MarshalAs(UnmanagedType.BStr)] string Directory);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        void SetLicenseKey([In, MarshalAs(UnmanagedType.BStr)] string Key);
    }
}
