/*
 * A read-only view of a native license-state notification. Six getters report the ELicenseState
 * value, a message, a URL with its description, the days left and an error code, each read through
 * its own DispId.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("B66C666C-52F9-44F4-A99E-7D27830B463B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ILicenseStateEvent
    {
        [DispId(1)]
        ELicenseState LicenseState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }

        /// <summary>
        /// The message, URL and URL description are returned as BSTRs and converted to managed
        /// strings by the marshaler.
        /// </summary>
        [DispId(2)]
        string LicenseMessage { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }

        [DispId(3)]
        string LicenseURL { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }

        [DispId(4)]
        string LicenseURLDescription { [return: MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// DaysLeft and ErrorCode are unsigned 32-bit values. An unchecked cast to int turns
        /// anything above int.MaxValue negative, so convert with care.
        /// </summary>
        [DispId(5)]
        uint DaysLeft { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] get; }

        [DispId(6)]
        uint ErrorCode { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
