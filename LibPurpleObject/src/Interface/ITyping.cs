using System;

namespace LibPurpleObject.Interface
{
    public interface ITyping
    {
        event EventHandler<Delegates.TypingStateArgs> StartingTyping;
        event EventHandler<Delegates.TypingStateArgs> EndTyping;
        void SendStartingTyping(PurpleConversationChat conversation);
        void SendEndTyping(PurpleConversationChat conversation);
    }
}
