namespace LibPurpleObject
{
    /// <summary>
    /// Типы печати
    /// </summary>
    public enum PurpleTypingState
    {
        PURPLE_NOT_TYPING = 0,
        PURPLE_TYPING = 1,
        PURPLE_TYPED = 2
    };
}
