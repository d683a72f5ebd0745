/*
 * Links of a messaging resource; LyncConversation sends text through sendMessage and ends the chat
 * through stopMessaging.
 */
namespace LyncWrapper.JSON
{
    public class MessagingLink
    {
        public HREF self { get; set; }
        public HREF conversation { get; set; }
        public HREF stopMessaging { get; set; }
        public HREF sendMessage { get; set; }
        public HREF setIsTyping { get; set; }
        public HREF typingParticipants { get; set; }
    }
}
