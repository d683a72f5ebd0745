/*
 * Declares managed views of COM contact, device and DHCP objects: two enums that pick which name
 * field or sound event a call reads or writes, and ComImport interfaces whose members have no
 * managed body, so the runtime routes every call to the COM object behind the reference.
 * IContactManager hands out ContactList values and a BuddyList per contact, and works on whole
 * ContactList batches and on categories. IDeviceConfiguration exposes the system's devices as an
 * IDeviceList and holds one IDevice per role property, and IDhcpOptions sends one option request.
 * The using directive sits inside the first namespace block and does not reach the second one,
 * which is why every interop attribute there is written with its full namespace.
 */
namespace VellaNix {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid attribute only adds metadata to the enum; it does not change the numbers that
    /// IContact.put_Name and get_Name receive as their Property argument.
    /// </summary>
    [Guid("603AB4A6-9E45-4C56-AEAD-9BBDD8BD128C")]
    public enum ENameProperty {
        /// <summary>
        /// The epName_ members take the values 1 through 9 with no gaps; the enum crosses COM as
        /// its underlying integer, so only that number reaches the callee.
        /// </summary>
        epName_First = 1,
        epName_Last = 2,
        epName_Middle = 3,
        epName_Prefix = 4,
        epName_Suffix = 5,
        epName_Nickname = 6,
        epName_YomiFirst = 7,
        epName_YomiLast = 8,
        epName_YomiPhonetic = 9,
        /// <summary>
        /// ENP_DisplayName is 0, a value no epName_ member uses, while the ENP_ members that follow
        /// reuse 1 and 2, so ENP_FirstName equals epName_First and ENP_LastName equals epName_Last,
        /// and the callee cannot tell which name the caller wrote.
        /// </summary>
        ENP_DisplayName = 0,
        /// <summary>
        /// Because these values repeat, a switch on ENameProperty cannot carry case labels for both
        /// ENP_FirstName and epName_First (the compiler rejects duplicate case values), and
        /// ToString on the value 1 may return either name.
        /// </summary>
        ENP_FirstName = 1,
        ENP_LastName = 2,
    }
    
    /// <summary>
    /// As with ENameProperty, the Guid is metadata only; the values passed to IContact.put_Sound
    /// and get_Sound are the plain numbers below.
    /// </summary>
    [Guid("B7ACD59A-7AD3-4E67-A475-0FABDEEF872D")]
    public enum ESoundEvent {
        /// <summary>
        /// eseIncoming through eseLlamaInformational run from 1 to 14 without gaps and select the
        /// event whose sound string IContact.put_Sound writes and get_Sound reads.
        /// </summary>
        eseIncoming = 1,
        eseMessWaiting = 2,
        eseReceiveMessage = 3,
        eseSentMessage = 4,
        eseBeginConnecting = 5,
        eseCallConnected = 6,
        eseCallHold = 7,
        eseCallTerminated = 8,
        eseCallWaiting = 9,
        eseRoamingStarted = 10,
        eseRoamingStopped = 11,
        eseAddressBookStarted = 12,
        eseAddressBookStopped = 13,
        eseLlamaInformational = 14,
        /// <summary>
        /// The ESE_ members start again at 0 and overlap the ese members for 1 to 5:
        /// ESE_BuddyOffline equals eseIncoming, ESE_IncomingIm equals eseMessWaiting,
        /// ESE_OutgoingIm equals eseReceiveMessage, ESE_IncomingCall equals eseSentMessage and
        /// ESE_ButtonClicking equals eseBeginConnecting. Only ESE_BuddyOnline, at 0, has no ese
        /// twin.
        /// </summary>
        ESE_BuddyOnline = 0,
        ESE_BuddyOffline = 1,
        ESE_IncomingIm = 2,
        ESE_OutgoingIm = 3,
        /// <summary>
        /// ESE_IncomingCall is 4, not eseIncoming's 1, so mixing up the two similar names sends a
        /// different number to the COM side; the same duplicate-case rule as in ENameProperty
        /// applies to switches here.
        /// </summary>
        ESE_IncomingCall = 4,
        ESE_ButtonClicking = 5,
    }
}
namespace VellaNix {
    
    
    /// <summary>
    /// ComInterfaceType: InterfaceIsDual
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((System.Int16)(4288))]
    [System.Runtime.InteropServices.Guid("1110AD0F-5111-42A4-BD01-30D1A49F6141")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IContact {
        
        /// <summary>
        /// Members of a ComImport interface bind to vtable slots in declaration order, after the
        /// IDispatch methods for a dual interface, so reordering, inserting or removing a member
        /// shifts every later call onto the wrong native method. put_Name writes the name field
        /// chosen by Property, with Value marshaled as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void put_Name([System.Runtime.InteropServices.InAttribute()] VellaNix.ENameProperty Property, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// get_Name carries its own DispId, 2, separate from put_Name's 1, so late-bound callers
        /// see two distinct methods rather than one indexed property with get and put. The returned
        /// BSTR is converted to a managed string, and a null BSTR comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Name([System.Runtime.InteropServices.InAttribute()] VellaNix.ENameProperty Property);
        
        /// <summary>
        /// Passes Value to the COM object as an interface pointer for the address category chosen
        /// by Type; a null reference is sent as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void put_Addresses([System.Runtime.InteropServices.InAttribute()] VellaNix.EAddressType Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VellaNix.AddressList Value);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper, so the caller
        /// holds a managed reference to the COM list object rather than a copy of its data.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        VellaNix.AddressList get_Addresses([System.Runtime.InteropServices.InAttribute()] VellaNix.EAddressType Type);
        
        /// <summary>
        /// Same shape as put_Name: an enum selector chooses the postal field, EPostalAddressType
        /// here, and the text crosses as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void put_PostalAddress([System.Runtime.InteropServices.InAttribute()] VellaNix.EPostalAddressType Property, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// Reads the postal field chosen by Property; like get_Name it uses a DispId separate from
        /// its put_ partner.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_PostalAddress([System.Runtime.InteropServices.InAttribute()] VellaNix.EPostalAddressType Property);

        /// <summary>
        /// Writes the occupation field chosen by an EOccupationProperty selector, following the
        /// same selector-plus-BSTR pattern as the name and postal methods.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void put_Occupation([System.Runtime.InteropServices.InAttribute()] VellaNix.EOccupationProperty Property, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);

        /// <summary>
        /// Reads the occupation field for Property and returns it as a managed string converted
        /// from a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_Occupation([System.Runtime.InteropServices.InAttribute()] VellaNix.EOccupationProperty Property);
        
        /// <summary>
        /// Unlike the put_/get_ pairs above, which need a selector argument, this is an ordinary
        /// property: getter and setter both carry DispId 9, so COM sees one property with a get and
        /// a put.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        VellaNix.StringList Languages {
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.InteropServices.DispId(9)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            // Assigning Languages passes the StringList as an interface pointer, so the COM object
            // receives a reference to the list, not its items one by one.
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.InteropServices.DispId(9)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// The EMaritalStatus value crosses COM as its underlying integer; getter and setter share
        /// DispId 10.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        VellaNix.EMaritalStatus MaritalStatus {
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(10)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Declared as short, so the COM side exchanges a 16-bit signed integer and only values
        /// from -32768 to 32767 can be stored or read back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        short TimeZone {
            [System.Runtime.InteropServices.DispId(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(11)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Gender crosses as the integer value of EGender; both accessors use DispId 12.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        VellaNix.EGender Gender {
            [System.Runtime.InteropServices.DispId(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(12)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// System.DateTime is marshaled as an OLE Automation DATE, a floating-point day count, just
        /// as DateTime.ToOADate and DateTime.FromOADate convert it, so a value read back may not
        /// match the written one to the full tick resolution of DateTime.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        System.DateTime Birthday {
            [System.Runtime.InteropServices.DispId(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(13)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Stores a string for the sound event chosen by Property; since the enum travels as a
        /// number, an ESE_ member and an ese member with equal values address the same slot on the
        /// COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void put_Sound([System.Runtime.InteropServices.InAttribute()] VellaNix.ESoundEvent Property, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);

        /// <summary>
        /// Reads the string stored for the chosen sound event; its DispId, 15, is separate from
        /// put_Sound's 14.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string get_Sound([System.Runtime.InteropServices.InAttribute()] VellaNix.ESoundEvent Property);
        
        /// <summary>
        /// A plain string property; both directions marshal as BSTR, and getter and setter share
        /// DispId 16.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        string AvatarUrl {
            [System.Runtime.InteropServices.DispId(16)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(16)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// CustomFields, Comments and Categories all follow the Languages pattern: a StringList
        /// exchanged as an interface pointer, with getter and setter sharing one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        VellaNix.StringList CustomFields {
            [System.Runtime.InteropServices.DispId(18)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(18)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Getter and setter both use DispId 19; the setter passes the list as an interface
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        VellaNix.StringList Comments {
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.InteropServices.DispId(19)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(19)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// This is the per-contact category list; IContactManager separately exposes AllCategories
        /// and the AddCategory, RenameCategory and DeleteCategory methods.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        VellaNix.StringList Categories {
            [System.Runtime.InteropServices.DispId(20)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(20)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Unlike the string lists above, CustomProps is typed as the INameValue interface, passed
        /// as an interface pointer in both directions under DispId 21.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        VellaNix.INameValue CustomProps {
            [System.Runtime.InteropServices.DispId(21)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(21)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
    }
    
    /// <summary>
    /// ComInterfaceType: InterfaceIsDual
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((System.Int16)(4288))]
    [System.Runtime.InteropServices.Guid("FE708B98-1389-414E-9EF8-7924BDA8097C")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IContactList : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM, and EnumeratorToEnumVariantMarshaler wraps the
        /// IEnumVARIANT the COM object returns as an IEnumerator, which lets foreach walk an
        /// IContactList. The new modifier replaces the inherited IEnumerable.GetEnumerator
        /// declaration with this COM-bound one. Items come back as object, so callers cast them,
        /// for example foreach (IContact c in list).
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshal" +
            "er, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add takes no argument and returns an IContact from the COM object, whereas Insert takes
        /// an IContact supplied by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        VellaNix.IContact Add();
        
        /// <summary>
        /// Passes Value to the list as an interface pointer under DispId 3.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Insert([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VellaNix.IContact Value);
        
        /// <summary>
        /// Remove and Delete have the same signature but separate DispIds, 4 and 5, so they reach
        /// different COM methods; these declarations do not spell out how the two differ.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VellaNix.IContact Value);
        
        /// <summary>
        /// Delete is called with the same IContact reference type as Remove, but it is a distinct
        /// COM member under DispId 5.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VellaNix.IContact Value);
    }
    
    /// <summary>
    /// ComInterfaceType: InterfaceIsDual
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((System.Int16)(4288))]
    [System.Runtime.InteropServices.Guid("55B49055-5D7E-40DC-B392-F0CCF814E6A7")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IContactManager {
        
        /// <summary>
        /// Read-only: there is no setter, so the contact list can be obtained here but not replaced
        /// through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        VellaNix.ContactList AllContacts {
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Indexed by an IContact rather than a number. IndexerName makes the COM-visible name
        /// AllBuddies with accessor get_AllBuddies, while C# callers write manager[contact] to get
        /// that contact's BuddyList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.IndexerNameAttribute("AllBuddies")]
        VellaNix.BuddyList this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VellaNix.IContact Contact] {
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Add, Update and Delete each take a whole ContactList, so a single COM call carries a
        /// batch of contacts rather than one contact.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VellaNix.ContactList Contacts);
        
        /// <summary>
        /// Same batch signature as Add, under its own DispId 4.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Update([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VellaNix.ContactList Contacts);
        
        /// <summary>
        /// Takes a ContactList for deletion; compare IContactList.Remove and Delete, which work on
        /// one IContact at a time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VellaNix.ContactList Contacts);
        
        /// <summary>
        /// Read-only list of categories at the manager level, returned as a StringList interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        VellaNix.StringList AllCategories {
            [System.Runtime.InteropServices.DispId(6)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// AddCategory, RenameCategory and DeleteCategory each pass category names as BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AddCategory([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Category);
        
        /// <summary>
        /// Argument order matters: the first string is the existing category name and the second is
        /// the replacement, and since both are plain strings the compiler cannot catch a swap.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RenameCategory([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string oldCategory, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newCategory);
        
        /// <summary>
        /// Takes the category name as a single BSTR under DispId 9.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DeleteCategory([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// Declared as a method taking the Uri argument rather than as a property, so C# callers
        /// write get_ContactsFromUri(uri) and receive a ContactList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        VellaNix.ContactList get_ContactsFromUri([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Uri);
        
        /// <summary>
        /// ignoreDomain and tryDisplayName are marked Optional with default false, so a call such
        /// as GetContactsFromAddress(text, 3) sends false for both. The bool arguments cross as COM
        /// VARIANT_BOOL values, and minLength is passed as a 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        VellaNix.ContactList GetContactsFromAddress([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string queryAddress, [System.Runtime.InteropServices.InAttribute()] int minLength, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool ignoreDomain, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool tryDisplayName);
        
        /// <summary>
        /// LoadFromString and SaveToString exchange all data as one BSTR; the text format is not
        /// expressed in these signatures, so it is set by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void LoadFromString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// Returns the manager's string form, converted from a BSTR to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        string SaveToString();
    }
    
    /// <summary>
    /// ComInterfaceType: InterfaceIsDual
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((System.Int16)(4288))]
    [System.Runtime.InteropServices.Guid("9D865211-FB39-4E9A-9142-17A1B5E6B784")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IDevice {
        
        /// <summary>
        /// Read-only name of the device, returned as a managed string converted from a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        string Name {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Read-only EDeviceType value, passed as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        VellaNix.EDeviceType Type {
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// ComInterfaceType: InterfaceIsDual
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((System.Int16)(4288))]
    [System.Runtime.InteropServices.Guid("4A9AE52A-E96A-43B5-8A43-DA29192C288B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IDeviceConfiguration {
        
        /// <summary>
        /// Read-only enumeration of the devices the COM object reports, returned as an IDeviceList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        VellaNix.IDeviceList SystemDevices {
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Each role property below has a getter and a setter sharing one DispId and exchanges an
        /// IDevice as an interface pointer; assigning a null reference sends a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        VellaNix.IDevice HeadsetSpeaker {
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Same shape as HeadsetSpeaker, under DispId 3, for the headset microphone role.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        VellaNix.IDevice HeadsetMicrophone {
            [System.Runtime.InteropServices.DispId(3)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Speakerphone speaker role under DispId 4, with the same get and set pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        VellaNix.IDevice SpeakerphoneSpeaker {
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(4)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Speakerphone microphone role, DispId 5.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        VellaNix.IDevice SpeakerphoneMicrophone {
            [System.Runtime.InteropServices.DispId(5)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Ringer role, DispId 6, typed as IDevice like the audio roles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        VellaNix.IDevice Ringer {
            [System.Runtime.InteropServices.DispId(6)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Camera role, DispId 7, also typed as IDevice, so the type system does not distinguish
        /// audio from video devices; IDevice.Type carries that distinction.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        VellaNix.IDevice Camera {
            [System.Runtime.InteropServices.DispId(7)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispId(7)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// AutoConfig, AutoConfigDeviceChanged and Apply take no arguments and return nothing, so
        /// results can only be observed through the role properties and DeviceConfigValid.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AutoConfig();
        
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AutoConfigDeviceChanged();
        
        /// <summary>
        /// Apply takes no arguments; whatever it commits is state already held by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Apply();
        
        /// <summary>
        /// Read-only flag, marshaled as a COM VARIANT_BOOL and converted to a managed bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        bool DeviceConfigValid {
            [System.Runtime.InteropServices.DispId(11)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// ComInterfaceType: InterfaceIsDual
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((System.Int16)(4288))]
    [System.Runtime.InteropServices.Guid("90861943-5C6B-482E-A914-67CF9B50469B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IDeviceList : System.Collections.IEnumerable {
        
        /// <summary>
        /// Same enumeration arrangement as IContactList: DISPID_NEWENUM with the
        /// IEnumVARIANT-to-IEnumerator marshaler, so foreach over an IDeviceList yields objects
        /// that callers cast to IDevice.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshal" +
            "er, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes this the default member for late-bound callers.
        /// The index is a 32-bit integer; its starting value and the response to an out-of-range
        /// index are set by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        VellaNix.IDevice this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Read-only device count, used together with the indexer for index-based loops.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        int Count {
            [System.Runtime.InteropServices.DispId(1)]
            [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1024)))]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// ComInterfaceType: InterfaceIsDual
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((System.Int16)(4288))]
    [System.Runtime.InteropServices.Guid("EE9433F4-988A-4812-B6CC-DEE45134929C")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IDhcpOptions {
        
        /// <summary>
        /// Sends one request with a flag and an option number: IsVendorSpecificOption crosses as a
        /// VARIANT_BOOL and OptionId as a 32-bit integer, and no result is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SendRequest([System.Runtime.InteropServices.InAttribute()] bool IsVendorSpecificOption, [System.Runtime.InteropServices.InAttribute()] int OptionId);
    }
}
