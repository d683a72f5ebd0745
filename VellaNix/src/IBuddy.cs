/*
 * Declares the managed view of a COM object that describes one contact entry. The runtime forwards
 * each accessor, an InternalCall stub, to the COM object. DispId ties each accessor to the same
 * member for late-bound callers. Strings cross as BSTR, enums cross as 32-bit integers, and the
 * collection properties return further COM interfaces.
 */
namespace VellaNix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("303A19B9-3430-462E-AB13-B8F612A4957E")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IBuddy
    {
        [DispId(1)]
        EProtocolType Type
        {
            // This property is read-only because no setter is declared, so the protocol can only
            // be read here, and it arrives as a raw 32-bit enum value.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1)]
            get;
        }
        [DispId(2)]
        string Address
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            get;
        }

        [DispId(3)]
        string DisplayName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The value is marshaled only into the callee ([In]) as a BSTR, so any change made on
            // the COM side does not flow back through this argument.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(3)]
            set;
        }

        [DispId(4)]
        string InviteMessage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(4)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(4)]
            set;
        }

        [DispId(5)]
        StringList Categories
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(1024)]
            [DispId(5)]
            get;
            // Categories is the only collection property here with a setter, so the whole
            // StringList can be replaced by passing another interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            [DispId(5)]
            set;
        }

        [DispId(6)]
        ContactList Contacts
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
        }

        [DispId(7)]
        IPresenceList Presences
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(1024)]
            [DispId(7)]
            get;
        }

        [DispId(8)]
        ESubscriptionStatus PresenceSubscriptionState
        {
            // Subscription state is only reported by the COM object, and no member here changes
            // it.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(8)]
            get;
        }
    }
}
