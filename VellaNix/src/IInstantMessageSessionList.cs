/*
 * Wraps a native collection of instant-message sessions so managed code can count, index,
 * enumerate, add and delete them. GetEnumerator at DispId -4 receives the native IEnumVARIANT,
 * which EnumeratorToEnumVariantMarshaler adapts to IEnumerator so that foreach works. The indexer
 * sits at DispId 0, the default member.
 */
namespace VellaNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("BB8CB88B-A254-4340-B8C9-B2B73C4D2689"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IInstantMessageSessionList : IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so calls bind to this COM-declared
        /// version and its custom marshaler.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x400)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler), MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Index is a plain int. Whether the list is zero- or one-based, and what happens out of
        /// range, is decided by the native list.
        /// </summary>
        [DispId(0)]
        IInstantMessageSession this[[In] int Index] { [TypeLibFunc((short) 0x400), DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x400), DispId(1)] get; }
        /// <summary>
        /// Add takes no arguments, so the account and address must be supplied afterwards on the
        /// returned session, for example through Open.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInstantMessageSession Add();
        /// <summary>
        /// Delete identifies the session by its interface pointer rather than by index.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete([MarshalAs(UnmanagedType.Interface), In] IInstantMessageSession InstantMessageSession);
    }
}
