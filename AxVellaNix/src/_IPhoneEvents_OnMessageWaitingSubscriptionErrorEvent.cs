/*
 * Pairs an account with the error from its message waiting subscription, so handlers get both in
 * one object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnMessageWaitingSubscriptionErrorEvent
    {
        public IAccount account;
        public EMWIError error;

        public _IPhoneEvents_OnMessageWaitingSubscriptionErrorEvent(IAccount account, EMWIError error)
        {
            this.account = account;
            this.error = error;
        }
    }
}
