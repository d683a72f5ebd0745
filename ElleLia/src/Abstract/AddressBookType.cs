namespace ElleLia.Abstract
{
    public enum AddressBookType
    {
        Other,
        AddressBook,
        Folder,
        OutlookAddressBook
    }

    public enum AddressBookOwner
    {
        GroupWise,
        Exchange
    }
}
