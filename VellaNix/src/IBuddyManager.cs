/*
 * Declares the COM entry point for one protocol's contact roster. It creates IBuddy objects from
 * addresses, applies them in batches through BuddyList arguments, looks entries up by address and
 * publishes the local user's presence. The state lives in the COM object, and each member is an
 * InternalCall stub forwarded to it, with DispId numbers matching the dispatch interface. Roster
 * content can also move as a single BSTR through the load and save methods.
 */
namespace VellaNix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("CFDFEC2B-C893-4F4F-A33F-069A309F2E4E")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IBuddyManager
    {
        [DispId(1)]
        EProtocolType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        string Name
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
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [DispId(3)]
            set;
        }

        /// <summary>
        /// Builds an IBuddy from an address passed in as a BSTR, and the result comes back as a COM
        /// interface pointer wrapped for managed use.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBuddy NewBuddy([param: In, MarshalAs(UnmanagedType.BStr)] string Address);

        /// <summary>
        /// Add, Update and Delete each take a whole BuddyList rather than a single IBuddy, so
        /// several entries travel in one call.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([param: In, MarshalAs(UnmanagedType.Interface)] BuddyList Value);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update([param: In, MarshalAs(UnmanagedType.Interface)] BuddyList Value);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([param: In, MarshalAs(UnmanagedType.Interface)] BuddyList Value);

        /// <summary>
        /// IndexerName exposes this C# indexer as the property Buddy to other languages and to
        /// reflection. It provides read-only lookup by address string.
        /// </summary>
        [DispId(8)]
        [IndexerName("Buddy")]
        IBuddy this[[param: In, MarshalAs(UnmanagedType.BStr)] string Address]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
        }

        [DispId(9)]
        BuddyList AllBuddies
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
        }

        [DispId(10)]
        IPresence MyPresence
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            get;
        }

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PublishMyPresence();

        /// <summary>
        /// LoadFromString and SaveToString each move one BSTR, inward and outward respectively, and
        /// the COM object defines the string's format.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromString([param: In, MarshalAs(UnmanagedType.BStr)] string Value);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveToString();

        [DispId(14)]
        INameValue UserData
        {
            [TypeLibFunc(1024)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            get;
        }
    }
}
