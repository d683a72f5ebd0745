/*
 * Signature that handlers of account status events must match: a sender and the argument object.
 */
using VellaNix;

namespace AxVellaNix
{
    public delegate void _IPhoneEvents_OnAccountStatusEventHandler(object sender, _IPhoneEvents_OnAccountStatusEvent e);
}
