namespace GUI.WPF.Chat
{
    /// <summary>
    /// Html fragments of the chat page's pictures.
    /// </summary>
    public static class Images
    {
        /// <summary>
        /// The "is writing" notice; {0} is the path of the typing picture.
        /// </summary>
        public const string WritingTypingMessageNotyfier = PelnoTro.Resources.ResourceMap.WriteMessageIndicator;
    }
}
