using System;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
    public partial class PurpleAccountUiOpsImpl : PurpleObject, IDisposable
    {
        private EventAccountPresenceChenaged _accountPresenceChanged;
        private IntPtr _structPresenceChanged;
        private AccountStatusChanged _accountStatusChanged;
        private AccountPresenceChanged _accountPreswnceChanged;

        private PurpleAccountUiOps _purpleAccountUiOps;

        public PurpleAccountUiOpsImpl(IntPtr obj)
            : base(obj)
        {
            _purpleAccountUiOps = new PurpleAccountUiOps();
            if (CurrentObject != IntPtr.Zero)
                _purpleAccountUiOps = (PurpleAccountUiOps)Marshal.PtrToStructure(CurrentObject, typeof(PurpleAccountUiOps));
        }


        public AccountPresenceChanged EventAccountPresenceChanged
        {
            get { return _accountPreswnceChanged; }
            set { _accountPreswnceChanged = value; }
        }


        public AccountStatusChanged EventStatusChanged
        {
            get { return _accountStatusChanged; }
            set { _accountStatusChanged = value; }
        }

        public void Init(bool notify_added, bool status_changed, bool request_add, bool request_authorize,
            bool close_account_request)
        {
            _purpleAccountUiOps.notify_added = notify_added ? Notify_added : (DNotify_added)null;
            _purpleAccountUiOps.status_changed = status_changed ? Status_changed : (DStatus_changed)null;
            _purpleAccountUiOps.request_add = request_add ? Request_add : (DRequest_add)null;
            _purpleAccountUiOps.request_authorize = request_authorize ? Request_authorize : (DRequest_authorize)null;
            _purpleAccountUiOps.close_account_request = close_account_request ? Close_account_request : (DClose_account_request)null;



            CurrentObject = Marshal.AllocHGlobal(Marshal.SizeOf(_purpleAccountUiOps));
            Marshal.StructureToPtr(_purpleAccountUiOps, CurrentObject, false);
            ImportFunctions.purple_accounts_set_ui_ops(CurrentObject);
        }



        public void InitSignalPresenceChanged()
        {
            _accountPresenceChanged =
                new EventAccountPresenceChenaged { eventPresenceChanged = AccountPresencaChanged };
            _structPresenceChanged = Marshal.AllocHGlobal(Marshal.SizeOf(_accountPresenceChanged));
            Marshal.StructureToPtr(_accountPresenceChanged, _structPresenceChanged, false);

            ImportFunctions.AccoutStatusChangeInit(_structPresenceChanged);
        }

        private void AccountPresencaChanged(IntPtr account, PurpleStatusPrimitive oldStatus,
            PurpleStatusPrimitive newStatus)
        {
            if (_accountPreswnceChanged != null)
            {
                _accountPreswnceChanged(new PurpleAccountImpl(account), oldStatus, newStatus);
            }
        }


        #region Event Objects


        private void Notify_added(IntPtr account, IntPtr remote_user, IntPtr id, IntPtr alias, IntPtr message)
        {
        }

        private void Status_changed(IntPtr account, IntPtr status)
        {
            var type = ImportFunctions.purple_status_get_type(status);
            var prim = ImportFunctions.purple_status_type_get_primitive(type);

            if (_accountStatusChanged != null)
            {
                _accountStatusChanged(new PurpleAccountImpl(account), prim);
            }
        }

        private void Request_add(IntPtr account, IntPtr remote_user, IntPtr id, IntPtr alias, IntPtr message)
        {
        }

        private IntPtr Request_authorize(IntPtr account, IntPtr remote_user, IntPtr id, IntPtr alias, IntPtr message,
            bool on_list, PurpleAccountRequestAuthorizationCb authorize_cb, PurpleAccountRequestAuthorizationCb deny_cb,
            IntPtr user_data)
        {
            ImportFunctions.AuuthorizationBuddy(authorize_cb, user_data, account, remote_user);
            return IntPtr.Zero;
        }

        private void Close_account_request(IntPtr ui_handle)
        {
        }

        private struct PurpleAccountUiOps
        {
            public DNotify_added notify_added;
            public DStatus_changed status_changed;
            public DRequest_add request_add;
            public DRequest_authorize request_authorize;
            public DClose_account_request close_account_request;
            public IntPtr purple_reserved1;
            public IntPtr purple_reserved2;
            public IntPtr purple_reserved3;
            public IntPtr purple_reserved4;
        }
        #endregion

        private struct EventAccountPresenceChenaged
        {
            public OnPresenceChanged eventPresenceChanged;
        }

        #region Destructor
        public void Dispose()
        {
            if (CurrentObject != IntPtr.Zero)
                ImportFunctions.purple_accounts_set_ui_ops(IntPtr.Zero);
            Marshal.FreeHGlobal(CurrentObject);
            CurrentObject = IntPtr.Zero;

            _purpleAccountUiOps.close_account_request = null;
            _purpleAccountUiOps.notify_added = null;
            _purpleAccountUiOps.request_add = null;
            _purpleAccountUiOps.request_authorize = null;
            _purpleAccountUiOps.status_changed = null;

            if (_structPresenceChanged != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_structPresenceChanged);
                _structPresenceChanged = IntPtr.Zero;
                _accountPresenceChanged.eventPresenceChanged = null;
            }

        }

        ~PurpleAccountUiOpsImpl()
        {

            Dispose();

        }

        #endregion

    }

}
