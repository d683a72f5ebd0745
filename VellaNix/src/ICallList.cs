/*
 * Wraps a COM collection of ICall objects that supports foreach, indexed access, counting, and
 * creating or removing calls.
 */
namespace VellaNix
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("B032B33B-88A0-4B0B-A2B0-450E696A6FEA"), ComImport, TypeLibType(4288)]
    public interface ICallList : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc(0x400)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound clients can index the collection
        /// directly, and the index crosses as a 32-bit integer.
        /// </summary>
        [DispId(0)]
        ICall this[[MarshalAs(UnmanagedType.I4), In] int Index] { [TypeLibFunc(0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1)]
        int Count { [TypeLibFunc(0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.I4)] get; }

        /// <summary>
        /// Add takes no arguments and returns the created ICall, and Delete takes such an interface
        /// back to remove it.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICall Add();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Delete([param: In, MarshalAs(UnmanagedType.Interface)] ICall Call);
    }
}
