using System;

namespace ElleLia.Providers
{
    /// <summary>
    ///     Class about event arguments of <seealso cref="IProvider" />
    /// </summary>
    public class ChatCreatedEventsArgs : EventArgs
    {
        public ChatCreatedEventsArgs(IAbstractChat chat, bool incomingMsg)
        {
            Chat = chat;
            IncomingMsg = incomingMsg;
        }

        /// <summary>
        ///     Gets a session object 
        /// </summary>
        public IAbstractChat Chat { get; private set; }

        /// <summary>
        ///     Gets a value indicating whether the message is incoming
        /// </summary>
        public bool IncomingMsg { get; private set; }
    }
}
