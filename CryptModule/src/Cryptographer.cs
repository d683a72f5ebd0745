/*
 * Wraps a KeysHolder and forwards message and file work to CryptWorker. Encryption uses the peer's
 * public key and decryption uses our private key, both as RSA XML key strings, with a 1024-bit key
 * size.
 */
using System;

namespace CryptModule
{
    public sealed class Cryptographer
    {
        /// <summary>
        /// Passed to KeysHolder when keys are generated and to every CryptWorker call.
        /// </summary>
        private const int RKeySize = 1024;

        #region private fields

        private KeysHolder _keysHolder;

        #endregion

        #region ctor

        public Cryptographer()
        {
            _keysHolder = new KeysHolder();
        }


        public void CreateKeys()
        {
            _keysHolder.CreateKeys(KeySize);
        }

        #endregion

        #region public methods
        
        internal int KeySize
        {
            get { return RKeySize; }
        }

        /// <summary>
        /// Null or empty text returns an empty string without calling CryptWorker; otherwise the
        /// stored peer key is used, which is empty until one is received.
        /// </summary>
        public string EncryptMessage(string message)
        {
            if (String.IsNullOrEmpty(message))
            {
                return string.Empty;
            }

            return CryptWorker.Encrypt(message, this._keysHolder.ReceivedPublicKey, this.KeySize);
        }

        /// <summary>
        /// Decrypts with the private part of our pair, which stays empty until CreateKeys runs.
        /// </summary>
        public string DecryptMessage(string message)
        {
            if (String.IsNullOrEmpty(message))
            {
                return string.Empty;
            }

		    var x = CryptWorker.Decrypt(message, this._keysHolder.PrivateKey, this.KeySize);
			return x;
        }

        public void EncryptFile(string path)
        {
            CryptWorker.EncryptFile(path,this._keysHolder.ReceivedPublicKey, this.KeySize);
        }

        public void DecryptFile(string path)
        {
            CryptWorker.DecryptFile(path, this._keysHolder.PrivateKey, this.KeySize);
        }

        #endregion

        #region public properties

        public string OurPublicKey 
        {
            get
            {
               return  this._keysHolder.OurPublicKey;
            }
        }

        public string ReceivedPublicKey
        {
            get
            {
                return _keysHolder.ReceivedPublicKey;
            }
            set
            {
                _keysHolder.ReceivedPublicKey = value;
            }
        }

        #endregion
    }
}
