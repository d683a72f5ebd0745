/*
 * A handle returned by IInstantMessageSession.SendMessage. Its only member, EqualTo, asks the
 * native object whether two tokens match, whereas == on the wrappers would test only reference
 * identity.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C71FBB5B-FA80-4F0A-A115-F4EE5061FBAC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IInstantMessageToken
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        bool EqualTo([MarshalAs(UnmanagedType.Interface), In] IInstantMessageToken Token);
    }
}
