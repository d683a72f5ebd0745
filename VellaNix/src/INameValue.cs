/*
 * Exposes a native string-to-string map. The DispId 0 indexer gets or sets a value by name, Count
 * with get_Keys and get_Values walks the entries by position, and Clear empties the map. All
 * strings cross as BSTRs.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("72F97463-BDB6-44A6-A5F5-146EA54E4167"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface INameValue
    {
        /// <summary>
        /// Keys and values are strings on both get and set, so the map cannot hold non-string
        /// values through this interface.
        /// </summary>
        [DispId(0)]
        string this[[MarshalAs(UnmanagedType.BStr), In] string Name] { [return: MarshalAs(UnmanagedType.BStr)] [TypeLibFunc((short) 0x400), DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: MarshalAs(UnmanagedType.BStr), In] [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] set; }
        /// <summary>
        /// get_Keys and get_Values are indexed property getters, which C# cannot declare as
        /// properties, so they appear as SpecialName methods. Pairing a key with its value by
        /// passing the same Index to both depends on the native map keeping the two orders aligned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1), TypeLibFunc((short) 0x400), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Keys([In] int Index);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x400), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Values([In] int Index);
        [DispId(3)]
        int Count { [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Clear();
    }
}
