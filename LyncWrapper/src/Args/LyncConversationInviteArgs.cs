/*
 * Event data wrapping one incoming conversation invite.
 */
using System;

namespace LyncWrapper.Args
{
    public class LyncConversationInviteArgs : EventArgs
    {
        public LyncConversationInviteArgs(ConversationInvite invite) {
            Invite = invite;
        }

        public ConversationInvite Invite { get; private set; }
    }
}
