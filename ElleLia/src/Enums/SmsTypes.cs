/*
 * SMS sending kinds; SkySms is explicitly zero and KomnicatorSMS follows as one.
 */
namespace ElleLia.Enums
{
    public enum SmsTypes
    {
        SkySms=0,
        KomnicatorSMS
    }
}
