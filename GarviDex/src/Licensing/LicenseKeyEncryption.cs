/*
 * Checks and reads license keys through the shared Encryptor, and encrypts or decrypts byte arrays
 * with CBC-mode Rijndael using Encryptor.Key and Encryptor.IV. License key parsing holds the
 * Encryptor.SyncRoot lock. GetLicenseKeyData returns the static LicenseKeyData buffer as it stands
 * after a parse.
 */
using System.Security.Cryptography;
using System.Text;
using GarviDex.Objects;
using GarviDex.Objects.Product;

namespace GarviDex.Licensing
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    internal class LicenseKeyEncryption
    { 
        /// <summary>
        /// Output buffer read by GetLicenseKeyData; it starts as an empty array rather than null.
        /// </summary>
        internal static byte[] LicenseKeyData = new byte[0];
        public static bool IsLicenseKeyValid(byte[] licenseKey)
        {
            lock (Encryptor.SyncRoot)
            {
                // A key counts as valid exactly when ParseLicenseKey returns a non-null result.
                if (Encryptor.ParseLicenseKey(licenseKey) != null)
                    return true;
                return false;
            }
        }



        public static byte[] GetLicenseKeyData(byte[] legacyLicenseKey)
        {
            // Cleared first so that data from an earlier key is not returned if this parse assigns
            // nothing; in that case the result is an empty array.
            LicenseKeyData = new byte[0];
            
            lock (Encryptor.SyncRoot)
            {
                // The parse result is ignored; only LicenseKeyData is read afterwards.
                Encryptor.ParseLicenseKey(legacyLicenseKey, false);
            }

            return LicenseKeyData;
        }

        /// <summary>
        /// Rijndael encrypt for binary array
        /// </summary>
        public static byte[] Encrypt(byte[] data)
        {
            byte[] result = data;

            byte[] toEncryptArray = result;

            RijndaelManaged rDel = new RijndaelManaged();
            // With the default 16-byte block and PKCS7 padding, output grows to the next whole
            // block, e.g. a 20-byte input encrypts to 32 bytes and a 16-byte input also to 32.
            rDel.Mode = CipherMode.CBC;
            ICryptoTransform cTransform = rDel.CreateEncryptor(Encryptor.Key, Encryptor.IV);
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cStream = new System.Security.Cryptography.CryptoStream(memoryStream, cTransform, System.Security.Cryptography.CryptoStreamMode.Write);
            cStream.Write(toEncryptArray, 0, toEncryptArray.Length);
            // Writes the final padded block; without this call the last block would be missing
            // from the output.
            cStream.FlushFinalBlock();
            result = memoryStream.ToArray();
            memoryStream.Close();

            return result;
        }

        public static byte[] Decrypt(byte[] data)
        {
            byte[] result = data;
            try
            {
                byte[] toEncryptArray = result;

                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Mode = CipherMode.CBC;
                ICryptoTransform cTransform = rDel.CreateDecryptor(Encryptor.Key, Encryptor.IV);
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cStream = new System.Security.Cryptography.CryptoStream(memoryStream, cTransform, System.Security.Cryptography.CryptoStreamMode.Write);
                cStream.Write(toEncryptArray, 0, toEncryptArray.Length);
                cStream.FlushFinalBlock();
                byte[] decryptData = memoryStream.ToArray();
                memoryStream.Close();
                cStream.Close();
                return decryptData;
            }
            catch
            {
                // Any failure, such as bad padding or a length that is not a multiple of the block
                // size, yields null instead of an exception.
                return null;
            }
        }

        /// <summary>
        /// MD5 hash of the key
        /// </summary>
        public static byte[] GetKeyHash()
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            // Produces a 16-byte MD5 digest of the UTF-16 key bytes.
            byte[] retVal = md5.ComputeHash(GetKeyBytes());
            return retVal;
        }

        /// <summary>
        /// Getting key bytes
        /// </summary>
        internal static byte[] GetKeyBytes()
        {
            var tempKey = "LICENSE_KEY_SECRET_PLACEHOLDER";
            // Encoding.Unicode is UTF-16 little-endian, so the result has two bytes per character.
            return Encoding.Unicode.GetBytes(tempKey);
        }
    }
}
