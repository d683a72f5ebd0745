/*
 * Conversation resource read from server JSON; lowercase names match the JSON keys, and state and
 * modalities stay raw strings.
 */
namespace LyncWrapper.JSON {
    public class Conversation
    {
        public string state { get; set; }
        public string threadId { get; set; }
        public string subject { get; set; }
        public string[] activeModalities { get; set; }
        public string importance { get; set; }
        public string recording { get; set; }
        /// <summary>
        /// Links to the conversation itself and its modalities.
        /// </summary>
        public ConversationLinks _links { get; set; }
        public string rel { get; set; }
    }
}
