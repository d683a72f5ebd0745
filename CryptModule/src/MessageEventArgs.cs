/*
 * Event data that carries a text message and its time, both set once in the constructor.
 */
using System;

namespace CryptModule
{
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(string msg, DateTime time)
        {
            Message = msg;
            Time = time;
        }

        public string Message { get; private set; }
        public DateTime Time { get; private set; }
    }
}
