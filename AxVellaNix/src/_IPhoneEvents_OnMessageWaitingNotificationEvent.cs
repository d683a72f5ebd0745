/*
 * Holds a message waiting notification for an account: whether it has messages, and the list in
 * wMIs. Both are stored as given for handlers.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnMessageWaitingNotificationEvent
    {
        public IAccount account;
        public bool hasMessages;
        public IMWIList wMIs;

        public _IPhoneEvents_OnMessageWaitingNotificationEvent(IAccount account, bool hasMessages, IMWIList wMIs)
        {
            this.account = account;
            this.hasMessages = hasMessages;
            this.wMIs = wMIs;
        }
    }
}
