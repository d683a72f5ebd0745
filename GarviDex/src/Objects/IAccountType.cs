/*
 * Tags an account with its AccountType; social-media accounts also carry a token and token secret.
 */
using GarviDex.UI;

namespace GarviDex.Objects
{
    public interface IAccountType
    {
        AccountType ProtocolType { get; set; }
    }

    public interface ISocialMediaAccount : IAccountType
    {
        string TokenSecret { get; set; }
        string Token { get; set; }
    }
}
