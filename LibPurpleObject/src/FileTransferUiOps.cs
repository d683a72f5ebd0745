using System;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
    /// <summary>
    /// PurpleXferUiOps: сообщает приложению о создании, ходе и отмене передач файлов.
    /// </summary>
    public class FileTransferUiOps : PurpleObject, IDisposable
    {
        public delegate void InitFileTransfer(PurpleXfer xfer);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void DXfer(IntPtr xfer);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void DXferProgress(IntPtr xfer, double percent);

        private struct XferUiOps
        {
            public DXfer new_xfer;
            public DXfer destroy;
            public DXfer add_xfer;
            public DXferProgress update_progress;
            public DXfer cancel_local;
            public DXfer cancel_remote;
            public IntPtr ui_write;
            public IntPtr ui_read;
            public IntPtr data_not_sent;
            public IntPtr add_thumbnail;
        }

        private XferUiOps _xferUiOps;

        /// <summary>
        /// Вызывается при каждом событии передачи; состояние — в PurpleXfer.Status.
        /// </summary>
        public InitFileTransfer TransferChanged { get; set; }

        public void Init(bool newXfer, bool destroy, bool addXfer, bool updateProgress, bool cancelLocal, bool cancelRemote)
        {
            _xferUiOps = new XferUiOps
            {
                new_xfer = newXfer ? new DXfer(Changed) : null,
                destroy = destroy ? new DXfer(Changed) : null,
                add_xfer = addXfer ? new DXfer(Changed) : null,
                update_progress = updateProgress ? new DXferProgress((xfer, percent) => Changed(xfer)) : null,
                cancel_local = cancelLocal ? new DXfer(Changed) : null,
                cancel_remote = cancelRemote ? new DXfer(Changed) : null
            };
            CurrentObject = Marshal.AllocHGlobal(Marshal.SizeOf(_xferUiOps));
            Marshal.StructureToPtr(_xferUiOps, CurrentObject, false);
            ImportFunctions.purple_xfers_set_ui_ops(CurrentObject);
        }

        private void Changed(IntPtr xfer)
        {
            TransferChanged?.Invoke(new PurpleXfer(xfer) { Init = TransferChanged });
        }

        public void Dispose()
        {
            if (CurrentObject != IntPtr.Zero)
            {
                ImportFunctions.purple_xfers_set_ui_ops(IntPtr.Zero);
                Marshal.FreeHGlobal(CurrentObject);
                CurrentObject = IntPtr.Zero;
                _xferUiOps = new XferUiOps();
            }
        }
    }
}
