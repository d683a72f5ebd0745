/*
 * A read-only result object whose three getters the runtime forwards to the native object by
 * DispIds 1 to 3. They report a success flag, an EDHCP_FailureReason and a response text.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9BD57469-DE28-4CFA-AE48-6BA41588708B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IDhcpOptionsResult
    {
        [DispId(1)]
        bool IsSucceeded { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }

        [DispId(2)]
        EDHCP_FailureReason FailureReason { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }

        /// <summary>
        /// The native side returns the text as a BSTR, and the marshaler converts it into a managed
        /// string.
        /// </summary>
        [DispId(3)]
        string ResponseText { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }
    }
}
