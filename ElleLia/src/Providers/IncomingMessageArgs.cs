using System;

namespace ElleLia.Providers
{
    /// <summary>
    /// Event arguments for incoming message
    /// </summary>
    public class IncomingMessageArgs
    {
        public IncomingMessageArgs(string body, DateTime timestamp)
        {
            Body = body;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Gets message body
        /// </summary>
        public string Body { get; private set; }

        /// <summary>
        /// Should pop-up window with incoming message appear or not after this event.
        /// </summary>
        public bool DoNotShowNotification { get; set; }
                
        /// <summary>
        /// Gets time when a message was sent (some providers do not support this info)
        /// </summary>
        public DateTime Timestamp { get; private set; }
    }
}
