/*
 * Validate returns a bool; LastErrorDescription exposes an error text as a string.
 */
namespace ElleLia.SocialMedia
{
    public interface IOAuthTokenValidator
    {
        string LastErrorDescription { get; }
        bool Validate(AccessToken token);
    }
}
