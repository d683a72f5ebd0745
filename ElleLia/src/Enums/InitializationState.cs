/*
 * Result of an initialization; Successful is zero, so it is also the default value.
 */
namespace ElleLia.Enums
{
    public enum InitializationState
    {
        Successful,
        Error
    }
}
