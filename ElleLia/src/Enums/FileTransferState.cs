/*
 * States of a file transfer, with cancel and pause split by which side acted.
 */
namespace ElleLia.Enums
{
    public enum FileTransferState
    {
        Transferring,
        LocalCanceled,
        RemouteCanceled,
        Done,
        Error,
        Pause,
        RemotePause,
        Unknown
    }
}
