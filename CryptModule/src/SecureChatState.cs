/*
 * Nine named states, valued implicitly from zero in declaration order.
 */
namespace CryptModule
{
    public enum SecureChatState
    {
        /// <summary>
        /// Zero, so an unassigned value reads as None.
        /// </summary>
        None,
        Unsecure,
        Discontinue,
        RequestOut,
        RequestIn,
        Secured,
        Accepted,
        Canceling,
        Inviting
    }
}
