/*
 * Holds a privacy rule list and its status from a privacy rule notification, stored as given for
 * handlers to read.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnPrivacyRuleStatusEvent
    {
        public PrivacyRuleList rules;
        public EPrivacyListStatus status;

        public _IPhoneEvents_OnPrivacyRuleStatusEvent(PrivacyRuleList rules, EPrivacyListStatus status)
        {
            this.rules = rules;
            this.status = status;
        }
    }
}
