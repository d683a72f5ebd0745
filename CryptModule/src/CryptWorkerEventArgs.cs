/*
 * Event arguments carrying a single settable integer Progress value.
 */
using System.Security.Cryptography;

namespace CryptModule
{
    public class CryptWorkerEventArgs : System.EventArgs
    {
        public int Progress { get; set; }
    }
}
