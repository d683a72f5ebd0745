/*
 * Wraps a COM collection of IBuddy entries that callers can walk with foreach and change one entry
 * at a time.
 */
using System.Collections;
namespace VellaNix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("5E541386-D862-461F-8846-A4C74ADDB0B6")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IBuddyList : IEnumerable
    {
        /// <summary>
        /// Hides IEnumerable.GetEnumerator. The custom marshaler turns the COM enumerator behind
        /// DispId -4 into a .NET IEnumerator, so foreach runs over the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(1024)]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Insert([param: In, MarshalAs(UnmanagedType.Interface)] IBuddy Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Remove([param: In, MarshalAs(UnmanagedType.Interface)] IBuddy Value);
    }
}
