namespace GUI.WPF.ChatGroup.Message
{
    /// <summary>
    /// Property names the conversation models raise and the localization keys of their questions.
    /// </summary>
    public static class CGroupModelHelperString
    {
        public const string ConversationName = "ConversationName";

        public const string IsSelected = "IsSelected";

        public const string StrChange = "Change";

        public const string StrChatName = "ChatName";
    }
}
