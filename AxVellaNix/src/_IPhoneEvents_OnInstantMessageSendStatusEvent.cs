/*
 * Holds the token of a sent instant message with its send status and the percentage value, stored
 * unchanged so handlers can track the send from one object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnInstantMessageSendStatusEvent
    {
        public IInstantMessageToken token;
        public EInstantMessageStatus status;
        public int percentage;

        public _IPhoneEvents_OnInstantMessageSendStatusEvent(IInstantMessageToken token, EInstantMessageStatus status, int percentage)
        {
            this.token = token;
            this.status = status;
            this.percentage = percentage;
        }
    }
}
