namespace GWConnect2.Properties
{
    /// <summary>
    /// Texts and HTML templates of the items written to GroupWise.
    /// </summary>
    internal static class Resources
    {
        internal static string CallTypeReceived { get { return "received"; } }
        internal static string CallTypeDialed { get { return "dialed"; } }
        internal static string CallTypeMissed { get { return "missed"; } }
        internal static string ConversationHistorySubject { get { return "Conversation with {0} ({1})"; } }
        internal static string ExceptionGWsendFail { get { return "The item could not be sent to GroupWise."; } }
        internal static string ExtFieldPhoneId { get { return "PhoneSmsID: {0}"; } }
        internal static string RecordNotSendFileSize { get { return "The record is not sent: "; } }
        internal static string RecordNotSendFileSize2 { get { return "its size {0:F1} MB exceeds {1} MB."; } }
        internal static string SMSFolderName { get { return "SMS"; } }
        internal static string SmsContact { get { return "{0} ({1})"; } }
        internal static string SmsSubject { get { return "SMS {0} ({1}), {2}"; } }
        internal static string SmsSubjectOnlyNumber { get { return "SMS {0}, {1}"; } }
        internal static string TwitterSubjectUnknown { get { return "Twitter, {0}"; } }
        internal static string TwitterSubjectWithSender { get { return "Twitter {0}, {1}"; } }
        internal static string PlaceHolderTime { get { return "{Time}"; } }
        internal static string PlaceHolderContact { get { return "{Contact}"; } }
        internal static string PlaceHolderMessage { get { return "{Message}"; } }
        internal static string PlaceHolderTwitterDisplayName { get { return "{DisplayName}"; } }
        internal static string imHistoryBegin { get { return "<html><body><p>[Zeit]</p>"; } }
        internal static string imHistoryEnd { get { return "</body></html>"; } }
        internal static string gChatHistoryBegin { get { return "<html><body><p>[Benutzer], [Zeit]</p>"; } }
        internal static string gChatHistoryEnd { get { return "</body></html>"; } }
        internal static string onlineIM { get { return "<b>"; } }
        internal static string onlineContactIM { get { return "<b>"; } }
        internal static string imoutgoing { get { return "<font color=\"#1f5f9f\">"; } }
        internal static string imincomming { get { return "<font color=\"#9f1f1f\">"; } }
        internal static string phoneEventHTML { get { return "<html><body><h3>{CallTitle}</h3><p>{CallIcon} {CallStatus}: {Contact}</p><p>{CallDate}</p>{DurationBlock}{NoteBlock}</body></html>"; } }
        internal static string phoneEventDurationHTML { get { return "<p>Duration: {Duration}</p>"; } }
        internal static string phoneEventNote { get { return "<p>Note: {NoteText}</p>"; } }
        internal static string smsHTML { get { return "<html><body><p>{Time}</p><p>{Contact}</p><p>{Message}</p></body></html>"; } }
        internal static string twitterEventHTML { get { return "<html><body><p>{Time}</p><p>{DisplayName}</p><p>{Message}</p></body></html>"; } }
    }
}
