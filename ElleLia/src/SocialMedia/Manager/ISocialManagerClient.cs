/*
 * Start and Stop calls with a settable AuthToken and an IsStarted flag.
 */
namespace ElleLia.SocialMedia.Manager
{
    public interface ISocialManagerClient
    {
        void Start();
        void Stop();
        AccessToken AuthToken { get; set; }
        bool IsStarted { get; }
    }
}
