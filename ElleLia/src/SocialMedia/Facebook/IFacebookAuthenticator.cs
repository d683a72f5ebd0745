/*
 * DoAuthentication returns a string and receives an Action for the cancelled case.
 */
using System;

namespace ElleLia.SocialMedia.Facebook
{
    public interface IFacebookAuthenticator
    {
        string DoAuthentication(Action cancelledCallback);
    }
}
