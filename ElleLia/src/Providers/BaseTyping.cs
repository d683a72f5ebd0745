namespace ElleLia.Providers
{
    /// <summary>
    ///     Class for sending messages about message's status
    /// </summary>
    public abstract class BaseTyping
    {
        protected BaseTyping()
        {
            this.CurrentState = NotifyTypingMessageType.Unknown;
        }

        public event ParticipantsTextStatusEventHandler OnParticipantsTextStatus = delegate { };

        /// <summary>
        ///     Gets or sets current Text Status
        /// </summary>
        public NotifyTypingMessageType CurrentState { get; private set; }

        public abstract void SendTypingState(NotifyTypingMessageType state);

        public void SetUnknownState()
        {
            this.CurrentState = NotifyTypingMessageType.Unknown;
        }

        /// <summary>
        ///     Raise when status of buddy was changed
        /// </summary>
        /// <param name="state">new state of the buddy</param>
        protected void OnParticipiantEventHandle(NotifyTypingMessageType state)
        {
            this.CurrentState = state;

            if (this.OnParticipantsTextStatus != null)
            {
                this.OnParticipantsTextStatus(this, new ParticipantsTextStatusArgs(state));
            }
        }
    }
}
