/*
 * A read-only native collection of IMessageWaitingItem objects. Count and the DispId 0 indexer
 * give positional access. GetEnumerator at DispId -4 is adapted from IEnumVARIANT to IEnumerator
 * so that foreach works. Unlike IInstantMessageSessionList, it has no Add or Delete.
 */
namespace VellaNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("93A25A63-6074-4078-880F-80CB45970E5D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMWIList : IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator so that the custom-marshalled COM
        /// version is the one that gets bound.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x400)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler), MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The base of Index and the bounds checks are left to the native list.
        /// </summary>
        [DispId(0)]
        IMessageWaitingItem this[[In] int Index] { [TypeLibFunc((short) 0x400), DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1)]
        int Count { [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
    }
}
