/*
 * The coclass interfaces that the type library importer puts beside each creatable class, with the
 * interface id of the class's default interface, and the few interfaces the pieces name but do not
 * hold. For those no id is in the tree, so theirs are new; members are only what the pieces use.
 */
namespace VellaNix
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F25B9F60-18A4-4236-B62B-B4DC877E394D"), CoClass(typeof(PhoneClass))]
    public interface Phone : IPhone, _IPhoneEvents_Event
    {
    }

    [ComImport, Guid("FE708B98-1389-414E-9EF8-7924BDA8097C"), CoClass(typeof(ContactListClass))]
    public interface ContactList : IContactList
    {
    }

    [ComImport, Guid("5E541386-D862-461F-8846-A4C74ADDB0B6"), CoClass(typeof(BuddyListClass))]
    public interface BuddyList : IBuddyList
    {
    }

    [ComImport, Guid("81126448-24C5-4FCE-AFCA-55310B195320"), CoClass(typeof(StringListClass))]
    public interface StringList : IStringList
    {
    }

    [ComImport, Guid("9960C870-D5A0-4300-BAEA-B87A1226DE86"), CoClass(typeof(PrivacyRuleListClass))]
    public interface PrivacyRuleList : IPrivacyRuleList
    {
    }

    [ComImport, Guid("71317814-1B94-4DF9-94CA-D3FF17836F42"), CoClass(typeof(VideoControlClass))]
    public interface VideoControl : IVideoControl
    {
    }

    [ComImport, Guid("436CAFE4-7837-4F63-8CA7-0B384CE32E3A"), CoClass(typeof(AddressListClass))]
    public interface AddressList : IAddressList
    {
    }

    [ComImport, Guid("436CAFE4-7837-4F63-8CA7-0B384CE32E3A"), TypeLibType(4288)]
    public interface IAddressList : IEnumerable
    {
        [DispId(-4), TypeLibFunc(0x400), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAddressEntry Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In, MarshalAs(UnmanagedType.Interface)] IAddressEntry Value);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Interface)] IAddressEntry Value);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] IAddressEntry Value);
    }

    [ComImport, Guid("38D90073-0A0A-4C5C-B561-705B5BF153F8"), TypeLibType(4288)]
    public interface IAddressEntry
    {
    }

    [ComImport, Guid("BC001DFE-42A8-4B6A-8C02-0ADF59B80012"), TypeLibType(4288)]
    public interface IActivityList : IEnumerable
    {
        [DispId(-4), TypeLibFunc(0x400), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("1D2BEBF6-8C8B-4D18-80B2-389DF7FE5AF0"), TypeLibType(4288)]
    public interface ISoundClipToken
    {
    }

    [ComImport, Guid("2653B6E3-4BDA-4CB4-B765-087054A5C1EC"), TypeLibType(4288)]
    public interface InstantMessage
    {
    }
}
