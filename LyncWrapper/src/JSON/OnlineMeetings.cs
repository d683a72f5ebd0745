/*
 * Online-meetings resource data, with a links object created by the constructor. The links hold
 * HREFs to the user's meetings, default and eligible values, invitation customization, policies
 * and dial-in information. Setters are private, so outside code can only read them.
 */
namespace LyncWrapper.JSON
{
    public class OnlineMeetings
    {
        public OnlineMeetings() {
            _links = new OnlineMeetingsLinks();
        }

        public OnlineMeetingsLinks _links { get; private set; }
    }

    public class OnlineMeetingsLinks {
        public HREF self { get; private set; }
        public HREF myAssignedOnlineMeeting { get; private set; }
        public HREF myOnlineMeetings { get; private set; }
        public HREF onlineMeetingDefaultValues { get; private set; }
        public HREF onlineMeetingEligibleValues { get; private set; }
        public HREF onlineMeetingInvitationCustomization { get; private set; }
        public HREF onlineMeetingPolicies { get; private set; }
        public HREF phoneDialInInformation { get; private set; }
    }
}
