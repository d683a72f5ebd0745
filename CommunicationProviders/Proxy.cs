using LibPurpleObject;

namespace CommunicationProviders
{
    /// <summary>
    /// The proxy an account connects through, as the profile sets it; an account hands it to
    /// libpurple's proxy info (PurpleProxyInfoImpl, the same fields).
    /// </summary>
    public class Proxy
    {
        public PurpleProxyType Type { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
