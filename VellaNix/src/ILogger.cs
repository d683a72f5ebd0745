/*
 * Controls a native logger. Start begins output to a file, Stop ends it, Level reads or sets an
 * ELogLevel, and AddEntry writes one record tagged with a level, a source file, a method and a
 * line.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("24B05BCB-E340-4C75-ACC1-84DAE75E4007"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ILogger
    {
        /// <summary>
        /// MBSize defaults to 0x64, which is 100, and Files defaults to 3. Both values are filled
        /// in at the call site when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Start([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int MBSize = 0x64, [In] short Files = 3);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Stop();
        [DispId(3)]
        ELogLevel Level { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] set; }
        /// <summary>
        /// The file and method parameters carry no In attribute, but as by-value BSTR parameters
        /// they still marshal inward only.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddEntry([In] ELogLevel Level, [MarshalAs(UnmanagedType.BStr)] string file, [MarshalAs(UnmanagedType.BStr)] string method, int line, [MarshalAs(UnmanagedType.BStr)] string Message);
    }
}
