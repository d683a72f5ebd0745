/*
 * Declares the COM surface of a native instant-message session. Open binds it to an IAccount and
 * an address. Close, Accept and Reject take no target. The Send methods push a composing state,
 * plain text, HTML, or a prebuilt InstantMessage. Every call is forwarded by the runtime to the
 * native object through its DispId, with strings marshalled as BSTRs and interfaces as COM
 * pointers.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("AA21A0BC-B1D9-4F9F-9A3F-D4427A151715"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IInstantMessageSession
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Open([In, MarshalAs(UnmanagedType.Interface)] IAccount Account, [In, MarshalAs(UnmanagedType.BStr)] string Address);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Accept();
        /// <summary>
        /// The default 0x1e6 is 486 in decimal. C# fills in this value at each call site when the
        /// argument is omitted, so changing it here affects only callers that are rebuilt against
        /// it.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reject([In] int SipResponseCode = 0x1e6);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void SendComposingMessage([In] EComposingMessageState State);
        /// <summary>
        /// CharSet defaults to "utf-8" and travels as a separate BSTR alongside the message.
        /// SendHtmlMessage takes the same pair of arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SendTextMessage([In, MarshalAs(UnmanagedType.BStr)] string Message, [In, MarshalAs(UnmanagedType.BStr)] string CharSet = "utf-8");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void SendHtmlMessage([In, MarshalAs(UnmanagedType.BStr)] string Message, [In, MarshalAs(UnmanagedType.BStr)] string CharSet = "utf-8");
        /// <summary>
        /// TypeLibFunc 0x400 is TypeLibFuncFlags.FNonBrowsable. It hides the getter from type
        /// browsers without changing how it is called.
        /// </summary>
        [DispId(8)]
        string RemoteDisplayName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8), TypeLibFunc((short) 0x400)] get; }
        [DispId(9)]
        string RemoteAddress { [TypeLibFunc((short) 0x400), DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Unlike SendTextMessage and SendHtmlMessage, this returns an IInstantMessageToken.
        /// Callers can compare that token against others through EqualTo.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInstantMessageToken SendMessage([MarshalAs(UnmanagedType.Interface), In] InstantMessage __MIDL__IInstantMessageSession0000);
        [DispId(11)]
        IAccount Account { [TypeLibFunc((short) 0x400), DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
