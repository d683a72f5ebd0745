/*
 * Links of a conversation resource, one for itself and one per modality; any link the server omits
 * is left null.
 */
namespace LyncWrapper.JSON
{
    public class ConversationLinks {
        public HREF self { get; set; }
        public HREF applicationSharing { get; set; }
        public HREF audioVideo { get; set; }
        public HREF dataCollaboration { get; set; }
        public HREF messaging { get; set; }
        public HREF phoneAudio { get; set; }
    }
}
