using CommunicationProviders.Interfaces;
using ElleLia.Providers;

namespace CommunicationProviders.Providers.Skype
{
    public delegate void CallEventDelegate(object sender, IAbstractCall call);

    public delegate ContactResolve NameResolveDelegateByAddress(string address);

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
