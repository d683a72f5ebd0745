namespace CryptModule
{
    public enum SecureChatState
    {
        Unsecure,
        Discontinue,
        RequestOut,
        RequestIn,
        Secured
    }
}
