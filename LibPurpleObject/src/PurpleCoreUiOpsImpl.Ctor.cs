using System;
using System.Threading;

namespace LibPurpleObject
{
    public partial class PurpleCoreUiOpsImpl
    {
        public delegate void DInitComplite();

        public PurpleCoreUiOpsImpl()
        {
            _autoResetEvent = new AutoResetEvent(false);
            _accountUiOps = new PurpleAccountUiOpsImpl(IntPtr.Zero);
            _connectionUiOps = new PurpleConnectionUiOpsImp(IntPtr.Zero);
            _purpleSslOps = new PurpleSslOpsImpl(IntPtr.Zero);
            _purpleBuddyProvider = new PurpleBuddyPovider();
            _purpleConversation = new PurpleConversation();
            _purpleRequest = new PurpleRequest();
            _fileTransfer = new FileTransferUiOps();
        }
    }
}
