using System;
using System.ComponentModel;
using System.Text;

namespace LibPurpleObject
{
#if Iniside_Implementation

    [LicenseProvider(typeof(Licensing2.TrialLicenseProvider))]
    public abstract class RequestFileTransfer
    {
        readonly IntPtr _functionOk;
        readonly IntPtr _functionCancel;
        readonly IntPtr _data;
        readonly PurpleAccountImpl _account;

        static RequestFileTransfer()
        {
            LicenseManager.Validate(typeof(RequestFileTransfer));
        }

        public RequestFileTransfer(IntPtr functionOk, IntPtr functionCancel,  IntPtr data, PurpleAccountImpl account)
        {
            _functionOk = functionOk;
            _functionCancel = functionCancel;
            _data = data;
            _account = account;
        }

        bool CheckActualData()
        {
            return _functionOk != IntPtr.Zero &&
                   _functionCancel != IntPtr.Zero &&
                    _data != IntPtr.Zero;
        }

        public void RequestOk(string path)
        {
            if (!string.IsNullOrEmpty(path) && CheckActualData())
            {
                ImportFunctions.AcceptFileTransfer(_functionOk, _data, Encoding.UTF8.GetBytes(path));
            }
        }

        public void RequestCancel()
        {
            if (CheckActualData())
            {
                ImportFunctions.CancelFileTransfer(_functionCancel, _data);
            }
        }

        public void SendChatMessage(string message, string displayName, string buddyId)
        {
            var conv = PurpleCore.GetPurpleCoreUiOps.GetPurpleConvresationUiOps.CreateChat(PurpleConversationType.PURPLE_CONV_TYPE_IM,
                _account,
                buddyId,
                false);

            PurpleCore.GetPurpleCoreUiOps.GetPurpleConvresationUiOps.WriteSystemMessage(new PurpleConversationChat(conv), message, DateTime.Now);
        }
    }
#endif
}
