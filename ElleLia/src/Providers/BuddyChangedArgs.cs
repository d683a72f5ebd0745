using ElleLia.Enums;

namespace ElleLia.Providers
{
    /// <summary>
    ///     Event arguments for <see cref="AbstractBuddy" />
    /// </summary>
    public class BuddyChangedArgs
    {
        /// <summary>
        ///     The <see cref="AbstractBuddy" /> object that raised the event.
        /// </summary>
        public BuddyChangedArgs(AbstractBuddy buddy, BuddyState state)
        {
            Buddy = buddy;
            State = state;
        }

        /// <summary>
        ///     Gets a buddy that raised the event.
        /// </summary>
        public AbstractBuddy Buddy { get; private set; }

        /// <summary>
        ///     Gets a state that buddy had at the moment when event raised. Information about current state
        ///     could be obtained from <see cref="AbstractBuddy.CurrentState" />.
        /// </summary>
        public BuddyState State { get; private set; }
    }
}
