/*
 * Declares the control surface of one COM call object. Its methods place, answer, reject,
 * redirect, transfer, hold and reshape a call, and its read-only properties report the call's
 * current state. Each member is an InternalCall stub that the runtime forwards to the COM object,
 * so the results are read back through properties such as Status, LocalHold and the mode
 * properties.
 */
namespace VellaNix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("D26FA5A9-250C-4314-AE63-4558245F18F4")]
    [TypeLibType(4288)]
    [ComImport]
    public interface ICall
    {
        /// <summary>
        /// The audio and video modes are optional and default to ECM_Bidirectional and ECM_None
        /// when omitted. These defaults sit in metadata and are filled in when the caller is
        /// compiled, so changing them means rebuilding the callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Dial([param: In, MarshalAs(UnmanagedType.Interface)] IAccount Account, [param: In, MarshalAs(UnmanagedType.BStr)] string Address, [MarshalAs(UnmanagedType.I4), In] EConnectivityMode AudioMode = EConnectivityMode.ECM_Bidirectional, [MarshalAs(UnmanagedType.I4), In] EConnectivityMode VideoMode = EConnectivityMode.ECM_None);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Hangup();

        /// <summary>
        /// Answer takes the same two optional modes with the same defaults as Dial, so an omitted
        /// argument means the same thing whether a call is placed or taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Answer([MarshalAs(UnmanagedType.I4), In] EConnectivityMode AudioMode = EConnectivityMode.ECM_Bidirectional, [MarshalAs(UnmanagedType.I4), In] EConnectivityMode VideoMode = EConnectivityMode.ECM_None);

        /// <summary>
        /// Optional together with DefaultParameterValue gives SipResponseCode a default of 0x1e6,
        /// which is 486, used when the caller omits it. Any other code can be passed as a plain
        /// 32-bit integer.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reject([DefaultParameterValue(0x1e6), Optional, In] int SipResponseCode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Redirect([param: In, MarshalAs(UnmanagedType.BStr)] string Address);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BasicTransfer([param: In, MarshalAs(UnmanagedType.BStr)] string Address);

        /// <summary>
        /// Unlike BasicTransfer, which takes an address string, this method takes another ICall
        /// object, passed as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void AttendedTransfer([param: In, MarshalAs(UnmanagedType.Interface)] ICall Call);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendRingback();

        /// <summary>
        /// A single bool sets or clears hold. LocalHold reads back the local side, and RemoteHold
        /// is reported separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void Hold([param: In] bool Enabled);

        /// <summary>
        /// Changes one direction's mode on an existing call, and the AudioMode and VideoMode
        /// properties read the current values back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void ChangeAudioMode([param: In, MarshalAs(UnmanagedType.I4)] EConnectivityMode Value);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeVideoMode([param: In, MarshalAs(UnmanagedType.I4)] EConnectivityMode Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void PauseAudio([param: In] bool Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void PauseVideo([param: In] bool Value);

        /// <summary>
        /// Every property from here down is getter-only, so call state can be read through them but
        /// changed only through the methods above.
        /// </summary>
        [DispId(14)]
        EConnectivityMode AudioMode
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(1024)]
            get;
        }
        [DispId(15)]
        EConnectivityMode VideoMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(15)]
            [TypeLibFunc(1024)]
            get;
        }
        [DispId(0x10)]
        bool LocalHold
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(1024)]
            [DispId(0x10)]
            get;
        }
        [DispId(0x11)]
        bool RemoteHold
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(1024)]
            [DispId(0x11)]
            get;
        }
        [DispId(0x12)]
        bool Transfering
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x12)]
            [TypeLibFunc(1024)]
            get;
        }
        [DispId(0x13)]
        string RemoteDisplayName
        {
            [TypeLibFunc(1024)]
            [DispId(0x13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(20)]
        string RemoteAddress
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(20)]
            [TypeLibFunc(1024)]
            get;
        }
        [DispId(0x15)]
        ECallStatus Status
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x15)]
            [return: MarshalAs(UnmanagedType.I4)]
            [TypeLibFunc(1024)]
            get;
        }
        [DispId(0x16)]
        IAccount Account
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [TypeLibFunc(1024)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x16)]
            get;
        }
        [DispId(0x17)]
        INameValue UserData
        {
            [DispId(0x17)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(1024)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
