/*
 * Reply, Delete and SendToGroupWise each act on a SocialPost and return nothing.
 */
namespace ElleLia.SocialMedia
{
    public interface ISocialCommand
    {
        void Reply(SocialPost post, string message);
        void Delete(SocialPost post);
        void SendToGroupWise(SocialPost post);
    }
}
