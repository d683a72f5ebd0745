/*
 * Declares the managed views of COM interfaces for presence, presence notes, privacy rules and
 * provisioning, so .NET code can call COM objects that implement them. Each interface is
 * ComImport, so every call goes through the runtime-callable wrapper to the native object's own
 * implementation, and no managed logic runs here. Objects reach callers through one another: a
 * presence hands out note lists and an activity list, a note list hands out notes, a rule manager
 * creates rules and returns rule lists, and a provisioning result hands out name-value data and
 * settings. Strings cross the boundary as BSTRs and objects as COM interface pointers.
 */
namespace VellaNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For a ComImport interface, the order of member declarations fixes the vtable slot each call
    /// uses. Inserting, removing or reordering members here sends calls to the wrong native method.
    /// The DispId values serve late-bound IDispatch callers and must match the COM type.
    /// </summary>
    [ComImport, Guid("C5CE2344-F83D-4F96-BE42-EAE2985A5848"), TypeLibType((short) 4288)]
    public interface IPresence
    {
        /// <summary>
        /// The getter's BSTR is copied into a managed string and then freed by the marshaler. The
        /// setter passes the managed string in as a newly allocated BSTR.
        /// </summary>
        [DispId(1)]
        string ContactUri { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(2)]
        string DisplayName { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string Identifier { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(3)] get; }
        [DispId(4)]
        string Entity { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The enum crosses as its underlying integer value, so its members must keep the same
        /// numbers as the COM type.
        /// </summary>
        [DispId(5)]
        EPresenceStatus Status { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
        /// <summary>
        /// With no MarshalAs, bool members of a COM interface marshal as VARIANT_BOOL, so the
        /// native side sees -1 for true and 0 for false; the same holds for the other flag
        /// properties here.
        /// </summary>
        [DispId(6)]
        bool Away { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(7)]
        bool AwayForAnExtendedPeriod { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(8)]
        bool Busy { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        bool Gone { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }
        /// <summary>
        /// Idle state has no property setters; this call is the member that takes a threshold, a
        /// last-input string and a flag together.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void SetToIdle([In] int Threshold, [In, MarshalAs(UnmanagedType.BStr)] string LastInput, [In] bool Value);

        /// <summary>
        /// This property and the two that follow are read-only here, so idle values can only be
        /// supplied through SetToIdle.
        /// </summary>
        [DispId(11)]
        bool IsIdle { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        [DispId(12)]
        string IdleLastInput { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(13)]
        int IdleThreshold { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Priority is a 16-bit value, so callers holding an int must narrow it before setting.
        /// </summary>
        [DispId(14)]
        short Priority { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] [param: In] set; }
        /// <summary>
        /// The timestamp travels as a string, and this interface neither parses nor checks its
        /// format.
        /// </summary>
        [DispId(15)]
        string TimeStamp { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// IPresence has no setter for any note list. Callers change notes through the returned
        /// list's Add, Insert, Remove and Delete members instead.
        /// </summary>
        [DispId(0x10)]
        IPresenceNoteList AccessPointNotes { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x10), TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x11)]
        IActivityList Activities { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400)] get; }
        [DispId(0x12)]
        IPresenceNoteList ActivitiesNotes { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400), DispId(0x12)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x13)]
        IPresenceNoteList PersonNotes { [DispId(0x13), TypeLibFunc((short) 0x400)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(20)]
        IPresenceNoteList PresenceNotes { [DispId(20), TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("F4137A3B-7431-4A4B-8BE0-A70F14EA2271"), TypeLibType((short) 4288)]
    public interface IPresenceList : IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so foreach over this list calls the
        /// COM member. DispId -4 is the standard COM member id for a collection's enumerator, and
        /// the custom marshaler wraps the native enumerator in a managed IEnumerator.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The indexer and Count are declared separately from enumeration, so loops can use either
        /// one; the index range is set by the native collection.
        /// </summary>
        [DispId(0)]
        IPresence this[[In] int Index] { [TypeLibFunc((short) 0x400), DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1)]
        int Count { [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
    }

    [ComImport, TypeLibType((short) 4288), Guid("DA62D2FD-CEA0-4434-8A95-C59B26046139")]
    public interface IPresenceNote
    {
        [DispId(1)]
        string Text { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(2)]
        string Language { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, Guid("1A6A3179-264C-4083-93EC-C737153D8566"), TypeLibType((short) 4288)]
    public interface IPresenceNoteList : IEnumerable
    {
        /// <summary>
        /// Uses the same enumerator bridging as the presence list, so foreach yields the native
        /// list's notes.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(0)]
        IPresenceNote this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400), DispId(0)] get; }
        [DispId(1)]
        int Count { [DispId(1), TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Add builds a note from text and a language string and returns it. Insert, Remove and
        /// Delete take a note object that already exists.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPresenceNote Add([In, MarshalAs(UnmanagedType.BStr)] string Note, [In, MarshalAs(UnmanagedType.BStr)] string Language);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In, MarshalAs(UnmanagedType.Interface)] IPresenceNote Value);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Interface)] IPresenceNote Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] IPresenceNote Value);
    }

    /// <summary>
    /// Type and Subject are read-only and are fixed when the rule is created through
    /// IPrivacyRuleManager.NewRule. Only the three per-channel actions can be changed afterwards.
    /// </summary>
    [TypeLibType((short) 4288), ComImport, Guid("62FF5565-5644-46CE-B5EA-765B01F2B496")]
    public interface IPrivacyRule
    {
        [DispId(1)]
        EPrivacyRuleType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        [DispId(2)]
        string Subject { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        EPrivacyRuleAction InstantMessageAction { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(4)]
        EPrivacyRuleAction PresenceAction { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }

        [DispId(5)]
        EPrivacyRuleAction PhoneAction { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
    }

    /// <summary>
    /// Declares no Count or indexer, so callers can reach the rules in this list only by
    /// enumerating it.
    /// </summary>
    [Guid("9960C870-D5A0-4300-BAEA-B87A1226DE86"), TypeLibType((short) 4288), ComImport]
    public interface IPrivacyRuleList : IEnumerable
    {
        /// <summary>
        /// Uses the same enumerator bridging as the other lists, which makes foreach work over the
        /// rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 0x400)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In, MarshalAs(UnmanagedType.Interface)] IPrivacyRule Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Remove([In, MarshalAs(UnmanagedType.Interface)] IPrivacyRule Value);
    }

    [TypeLibType((short) 4288), ComImport, Guid("BDE4D4B8-6C44-4CC6-81D1-19C021C7AF2B")]
    public interface IPrivacyRuleManager
    {
        /// <summary>
        /// Takes a rule type and a subject string and returns a rule object that callers can then
        /// put into a list passed to Add or Update.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrivacyRule NewRule([In] EPrivacyRuleType Type, [In, MarshalAs(UnmanagedType.BStr)] string Subject);

        [DispId(2)]
        PrivacyRuleList AllRules { [TypeLibFunc((short) 0x400), DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// IndexerName gives this indexer the metadata name Rules, which late-bound and
        /// other-language callers see. C# callers still write manager[type].
        /// </summary>
        [IndexerName("Rules"), DispId(3)]
        PrivacyRuleList this[[In] EPrivacyRuleType Type] { [TypeLibFunc((short) 0x400), DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// SpecialName marks this as an accessor, but C# still declares and calls it as an ordinary
        /// method that takes both a type and a subject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrivacyRule get_Rule([In] EPrivacyRuleType Type, [In, MarshalAs(UnmanagedType.BStr)] string Subject);

        /// <summary>
        /// Add, Update and Delete each take a whole rule list rather than a single rule.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] PrivacyRuleList Value);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In, MarshalAs(UnmanagedType.Interface)] PrivacyRuleList Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] PrivacyRuleList Value);
        /// <summary>
        /// The rule text crosses as a BSTR in one call, and SaveToString returns its text the same
        /// way.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromString([MarshalAs(UnmanagedType.BStr), In] string Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveToString();
        /// <summary>
        /// Takes a communication kind and a URI and returns a single action value. The answer comes
        /// entirely from the native manager.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        EPrivacyRuleAction FinalActionForUri([In] EPrivacyCommunication Type, [In, MarshalAs(UnmanagedType.BStr)] string Uri);

        [DispId(14)]
        INameValue UserData { [TypeLibFunc((short) 0x400), DispId(14), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Declares one request call and no result member, so any outcome has to reach callers through
    /// another object, such as IProvisioningResult.
    /// </summary>
    [Guid("5D6A786D-054D-4F74-A7CA-85E7A17DD6E2"), ComImport, TypeLibType((short) 4288)]
    public interface IProvisioner
    {
        /// <summary>
        /// UserAgentName is optional, and C# writes its declared default into each call site at
        /// compile time. Changing the default therefore affects only code compiled afterwards.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SendRequest([MarshalAs(UnmanagedType.BStr), In] string URL, [In, MarshalAs(UnmanagedType.BStr)] string Username, [MarshalAs(UnmanagedType.BStr), In] string Password, [In, MarshalAs(UnmanagedType.BStr)] string UserAgentName = "");
    }

    /// <summary>
    /// Every member is a read-only getter, so a result can be inspected but not changed through
    /// this interface.
    /// </summary>
    [ComImport, TypeLibType((short) 4288), Guid("753F264E-D8C4-49FD-B7AA-0CE62DFA23A3")]
    public interface IProvisioningResult
    {
        [DispId(1)]
        bool IsSucceeded { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The code is a plain int; this interface gives it no meaning, and callers take any
        /// meaning from ErrorText or native documentation.
        /// </summary>
        [DispId(2)]
        int ErrorCode { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(3)]
        string ErrorText { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(3)] get; }

        [DispId(4)]
        INameValue CustomData { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returned as an interface pointer that the runtime wraps, so callers receive a settings
        /// object rather than a copy of values.
        /// </summary>
        [DispId(5)]
        ISettings Settings { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
