/*
 * Wrapper around one embedded conversation in server JSON, keyed by the property name.
 */
namespace LyncWrapper.JSON {
    public class ConversationEmbeded {
        public Conversation conversation { get; set; }
    }
}
