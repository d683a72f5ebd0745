/*
 * Carries the typing state raised through the participants text status event; the state is fixed
 * at construction.
 */
namespace ElleLia.Providers
{
public class ParticipantsTextStatusArgs
    {
        public NotifyTypingMessageType MessageStatusType { get; private set; }

        public ParticipantsTextStatusArgs(NotifyTypingMessageType type)
        {
            this.MessageStatusType = type;
        }
    }
}
