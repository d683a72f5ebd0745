/*
 * Tells which side cancelled a file transfer: Local or Remoute.
 */
namespace ElleLia.Enums
{
    public enum EnumCancelFileTransfer
    {
        Local,
        Remoute
    }
}
