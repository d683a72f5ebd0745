/*
 * Two-valued network state; Connected is zero and so is the default value.
 */
namespace ElleLia.Enums
{
    public enum NetworkState
    {
        Connected,
        Disconnected
    }
}
