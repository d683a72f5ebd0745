/*
 * Stores RSA keys as XML strings: our public and private keys from CreateKeys, and the peer's
 * public key set from outside, all starting empty.
 */
using System.Security.Cryptography;

namespace CryptModule
{
    internal sealed class KeysHolder
    {
        #region fileds

        private string _ourPublicKey = string.Empty;
        private string _receivedPublicKey = string.Empty;
        private string _privateKey = string.Empty;

        internal string ReceivedPublicKey
        {
            get { return _receivedPublicKey; }
            set { _receivedPublicKey = value; }
        }

        internal string OurPublicKey
        {
            get { return _ourPublicKey; }
        }

        internal string PrivateKey
        {
            get { return _privateKey; }
        }

        #endregion     

        /// <summary>
        /// ToXmlString(false) exports only the public parameters and ToXmlString(true) adds the
        /// private ones. The provider is disposed after export, and each call replaces the pair.
        /// </summary>
        internal void CreateKeys(int keySize)
        {
            using (var csp = new RSACryptoServiceProvider(keySize))
            {
                _ourPublicKey = csp.ToXmlString(false);
                _privateKey = csp.ToXmlString(true);
            }
        } 
    }
}
