using System;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
    //typedef struct _PurpleConnectionUiOps
    //{
    //    void(*connect_progress)(PurpleConnection *gc, const char *text,
    //        size_t step, size_t step_count);
    //    connected:
    //    void(*connected)(PurpleConnection *gc);
    //    disconnected:
    //    void(*disconnected)(PurpleConnection *gc);
    //    notice:
    //    void(*notice)(PurpleConnection *gc, const char *text);
    //    report_disconnect:
    //    void(*report_disconnect)(PurpleConnection *gc, const char *text);
    //    network_connected:
    //    void(*network_connected)(void);
    //    network_disconnected:
    //    void(*network_disconnected)(void);
    //    report_disconnect_reason:
    //    void(*report_disconnect_reason)(PurpleConnection *gc, PurpleConnectionError reason,
    //        const char *text);
    //    /*<private>*/
    //    void(*_purple_reserved1)(void);

    //    void(*_purple_reserved2)(void);

    //    void(*_purple_reserved3)(void);

    //} PurpleConnectionUiOps;
    public partial class PurpleConnectionUiOpsImp : PurpleObject, IDisposable
    {

        private PurpleConnectionsSetUiOps _connectionsSetUiOps;
        private EventConnectionProgress _connectionProgress;
        private EventDisconnected _disconnected;
        private EventConnected _connected;
        private DNetwork_connected _networkConnected;
        private DNetwork_disconnected _networkDisconnected;

        public PurpleConnectionUiOpsImp(IntPtr obj):base(obj)
        {
            _connectionsSetUiOps = new PurpleConnectionsSetUiOps();
            if (CurrentObject != IntPtr.Zero)
                _connectionsSetUiOps = (PurpleConnectionsSetUiOps)Marshal.PtrToStructure(CurrentObject, typeof(PurpleConnectionsSetUiOps));
        }

        public void Init(bool connect_progress, bool connected, bool disconnected,
            bool notice, bool report_disconnect, bool network_connected, bool network_disconnected, bool report_disconnect_reason)
        {
            _connectionsSetUiOps.connect_progress = connect_progress ? new DConnect_progress(Connect_progress) : null;
            _connectionsSetUiOps.connected = connected ? new DConnected(Connected) : null;
            _connectionsSetUiOps.disconnected = disconnected ? new DDisconnected(Disconnected) : null;
            _connectionsSetUiOps.notice = notice ? new DNotice(Notice) : null;
            _connectionsSetUiOps.report_disconnect = report_disconnect ? new DReport_disconnect(Report_disconnect) : null;
            _connectionsSetUiOps.network_connected = network_connected ? new DNetwork_connected(Network_connected) : null;
            _connectionsSetUiOps.network_disconnected = network_disconnected ? new DNetwork_disconnected(Network_disconnected) : null;
            _connectionsSetUiOps.report_disconnect_reason = report_disconnect_reason ? new DReport_disconnect_reason(Report_disconnect_reason) : null;
            CurrentObject = Marshal.AllocHGlobal(Marshal.SizeOf(_connectionsSetUiOps));
            Marshal.StructureToPtr(_connectionsSetUiOps, CurrentObject, false);
            ImportFunctions.purple_connections_set_ui_ops(CurrentObject);

        }

        //Events
        public EventConnectionProgress ConnectionProgress { get => _connectionProgress; set => _connectionProgress = value; }
        public EventConnected EvConnected { get { return _connected; } set { _connected = value; } }
        public EventDisconnected EvDisconnected { get => _disconnected; set => _disconnected = value; }
        public DNetwork_connected NetworkConnected { get => _networkConnected; set => _networkConnected = value; }
        public DNetwork_disconnected NetworkDisconnected { get => _networkDisconnected; set => _networkDisconnected = value; }

        private void Connect_progress(IntPtr gc, IntPtr text, int step, int step_count)
        {
        }

        private void Connected(IntPtr gc)
        {
            if (_connected == null) { return; }
            PurpleConnection connection = new PurpleConnection(gc);
            _connected(connection.PurpleAccount);

        }

        private void Disconnected(IntPtr gc)
        {
            if (_disconnected == null) { return; }
            PurpleConnection connection = new PurpleConnection(gc);
            _disconnected(connection.PurpleAccount, 0, String.Empty);
        }


        private void Notice(IntPtr gc, IntPtr text)
        {
        }

        private void Report_disconnect(IntPtr gc, IntPtr text)
        {
            if (_disconnected == null) { return; }
            PurpleConnection connection = new PurpleConnection(gc);
            _disconnected(connection.PurpleAccount, 0, PtrToString(text));
        }



        private void Network_connected()
        {
            if (_networkConnected != null)
            {
                _networkConnected();
            }
        }

        private void Network_disconnected()
        {
            if (_networkDisconnected != null)
            {
                _networkDisconnected();
            }
        }

        private void Report_disconnect_reason(IntPtr gc, PurpleConnectionError reason, IntPtr text)
        {
            if (_disconnected == null) { return; }
            PurpleConnection connection = new PurpleConnection(gc);
            _disconnected(connection.PurpleAccount, (int)reason, PtrToString(text));
        }







        private struct PurpleConnectionsSetUiOps
        {
            public DConnect_progress connect_progress;
            public DConnected connected;
            public DDisconnected disconnected;
            public DNotice notice;
            public DReport_disconnect report_disconnect;
            public DNetwork_connected network_connected;
            public DNetwork_disconnected network_disconnected;
            public DReport_disconnect_reason report_disconnect_reason;
            public IntPtr purple_reserved1;
            public IntPtr purple_reserved2;
            public IntPtr purple_reserved3;
        }

        public void Dispose()
        {
            if (CurrentObject != IntPtr.Zero)
            {

                ImportFunctions.purple_connections_set_ui_ops(IntPtr.Zero);
                Marshal.FreeHGlobal(CurrentObject);
                CurrentObject = IntPtr.Zero;
                _connectionsSetUiOps.connect_progress = null;
                _connectionsSetUiOps.connected = null;
                _connectionsSetUiOps.disconnected = null;
                _connectionsSetUiOps.notice = null;
                _connectionsSetUiOps.report_disconnect = null;
                _connectionsSetUiOps.network_connected = null;
                _connectionsSetUiOps.network_disconnected = null;
                _connectionsSetUiOps.report_disconnect_reason = null;
            }
        }

        ~PurpleConnectionUiOpsImp()
        {
            Dispose();
        }
    }
}
