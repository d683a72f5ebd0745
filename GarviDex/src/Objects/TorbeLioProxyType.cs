using System;
using System.CodeDom.Compiler;

namespace GarviDex.Objects
{
    /// <summary>
    /// Type of Proxy
    /// </summary>
    public enum TorbeLioProxyType
    {
        /// <summary>
        /// No proxy
        /// </summary>
        NoProxy = 0,
        /// <summary>
        /// HTTP proxy
        /// </summary>
        HTTP = 1,
        /// <summary>
        /// HTTPS proxy
        /// </summary>
        HTTPS = 2
    }
}
