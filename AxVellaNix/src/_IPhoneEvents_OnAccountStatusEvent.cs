/*
 * Packs an account status notification into one object: the account, its new status, and the SIP
 * response code and reason. The constructor stores each value unchanged in a public field that
 * handlers read.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnAccountStatusEvent
    {
        public IAccount account;
        public EAccountStatus status;
        public int sipResponseCode;
        public string sipResponseReason;

        public _IPhoneEvents_OnAccountStatusEvent(IAccount account, EAccountStatus status, int sipResponseCode, string sipResponseReason)
        {
            this.account = account;
            this.status = status;
            this.sipResponseCode = sipResponseCode;
            this.sipResponseReason = sipResponseReason;
        }
    }
}
