/*
 * Wraps a native dial-plan session. A dialed string goes in through the set-only UserDialedString.
 * The six getters report whether a plan matched, whether it is ready to dial, whether it timed
 * out, the account chosen, the transformed string and a custom action. Each member reaches the
 * native object through its DispId.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C3FCDF05-04B3-412B-87F3-0F8BFA61B8D1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IDialPlanSession
    {
        /// <summary>
        /// This property has no getter, so the dialed string cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(1)]
        string UserDialedString { [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] set; }

        [DispId(2)]
        bool FoundMatchingDialplan { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }

        [DispId(3)]
        bool ReadyToDial { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }

        [DispId(4)]
        bool TimedOut { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] get; }

        /// <summary>
        /// The account comes back as a COM interface pointer that the runtime wraps. It may be
        /// compared with other accounts only as far as that wrapper allows.
        /// </summary>
        [DispId(5)]
        IAccount AccountForCall { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// TransformedString and CustomAction both arrive as BSTRs and are converted to managed
        /// strings.
        /// </summary>
        [DispId(6)]
        string TransformedString { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] get; }

        [DispId(7)]
        string CustomAction { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
