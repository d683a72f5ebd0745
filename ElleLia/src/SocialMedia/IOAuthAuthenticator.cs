/*
 * Two-step flow: StartAuthentication yields a Uri, and FinishAuthentication turns a pin code into
 * an AccessToken.
 */
using System;

namespace ElleLia.SocialMedia
{
    public interface IOAuthAuthenticator
    {
        Uri StartAuthentication();
        AccessToken FinishAuthentication(string pinCode);
        string GetUserName(AccessToken token);

        string CheckPin(string html);
        string PinMask { get; }
    }
}
