/*
 * Carries one flag telling listeners whether a chat form has unread messages, fixed at
 * construction.
 */
namespace GUI.Controls.Chat
{
    public class ChatFormChangedEventArgs
    {
        public bool HaveUnreadMessage { get; private set; }

        public ChatFormChangedEventArgs(bool haveUnreadMessage)
        {
            this.HaveUnreadMessage = haveUnreadMessage;
        }
    }
}
