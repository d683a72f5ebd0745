using System;
using System.ComponentModel;

namespace LibPurpleObject
{
#if Iniside_Implementation

    [LicenseProvider(typeof(Licensing2.TrialLicenseProvider))]
    public class RequestReceivingFile : RequestFileTransfer
    {
        readonly string _fileName;
        readonly string _buddyId;

        static RequestReceivingFile()
        {
            LicenseManager.Validate(typeof(RequestReceivingFile));
        }
    
        public RequestReceivingFile(string fileName, string buddyId, IntPtr functionOk, IntPtr functionCancel, IntPtr data, PurpleAccountImpl account)
            : base(functionOk, functionCancel, data, account)
        {
            _fileName = fileName;
            _buddyId = buddyId;
        }

        public string FileName => _fileName;
        public string BuddyId => _buddyId;
    }
#endif
}
