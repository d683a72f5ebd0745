/*
 * Address book states; Offline is zero and so the default value.
 */
namespace ElleLia.SoapEngine
{
    public enum OnlineAddressBookStatus
    {
        Offline,
        Online,
        Updating,
        Error,
        Deleting,
        Exists
    }
}
