/*
 * A typing provider whose SendTypingState does nothing, so typing state is never sent.
 */
using PelnoTro.SocialMedia.Infrastructure;

namespace PelnoTro.SocialMedia.Twitter
{
    public class TwitterNullTyping : ElleLia.Providers.BaseTyping
    {
        public override void SendTypingState(ElleLia.Providers.NotifyTypingMessageType state)
        {
            //nothing!
        }
    }
}
