using System;

namespace ElleLia.Providers
{
    /// <summary>
    ///     History provider
    /// </summary>
    public class HistoryProvider
    {
        /// <summary>
        ///     Event for history (Made for use SaveHistory method, don't use raw data!)
        /// </summary>
        public event HistoryEventDelegate OnHistory = delegate { };

        /// <summary>
        ///     Event for secure chat history
        /// </summary>
        public event HistoryEventDelegate OnSecureChatHistory = delegate { };

        /// <summary>
        ///     On history
        /// </summary>
        private void OnHistoryHandle(object chat, string message, DateTime time)
        {
            if (this.OnHistory != null)
            {
                this.OnHistory(chat, message, time);
            }
        }

        /// <summary>
        ///     On secure chat history was received (incoming or outgoing)
        /// </summary>
        /// <param name="chat">chat</param>
        /// <param name="message">message</param>
        /// <param name="time">time</param>
        private void OnSecureChatHistoryHandle(object chat, string message, DateTime time)
        {
            if (this.OnSecureChatHistory != null)
            {
                this.OnSecureChatHistory(chat, message, time);
            }
        }

        /// <summary>
        ///     Save the chat message for history
        /// </summary>
        /// <param name="chat">chat</param>
        /// <param name="message">message</param>
        /// <param name="time">time of message</param>
        /// <param name="isIncoming">it's incoming message or not</param>
        public void SaveHistory(object chat, string message, DateTime time, bool? isIncoming)
        {
            if (!isIncoming.HasValue)
            {
                this.OnHistoryHandle(chat, string.Format("[SYSTEM]{0}", message), time);
            }
            else
            {
                string formatMessage = isIncoming.Value ? string.Format("[IN]{0}", message) : string.Format("[OT]{0}", message);
                this.OnHistoryHandle(chat, formatMessage, time);
            }
        }

        /// <summary>
        ///     Save secure chat message to local database (history)
        /// </summary>
        /// <param name="chat">chat</param>
        /// <param name="message">message body</param>
        /// <param name="time">message time</param>
        /// <param name="isIncoming">it's incoming message or not (outgoing)</param>
        public void SaveSecureChatHistory(object chat, string message, DateTime time, bool isIncoming)
        {
            string formatMessage = isIncoming ? string.Format("[IN]{0}", message) : string.Format("[OT]{0}", message);
            this.OnSecureChatHistoryHandle(chat, formatMessage, TimeZone.CurrentTimeZone.ToUniversalTime(time));
        }
    }
}
