using System;
using System.ComponentModel;

namespace LibPurpleObject
{
#if Iniside_Implementation
    [LicenseProvider(typeof(Licensing2.TrialLicenseProvider))]
    public class RequestSendFile : RequestFileTransfer
    {
        static RequestSendFile()
        {
            LicenseManager.Validate(typeof(RequestSendFile));
        }

        public RequestSendFile(IntPtr functionOk, IntPtr functionCancel, IntPtr data, PurpleAccountImpl account)
            : base(functionOk, functionCancel, data, account)
        {
        }
    }
#endif
}
