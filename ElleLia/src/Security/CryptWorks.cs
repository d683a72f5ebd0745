/*
 * Encrypts strings to Base64 text and back with Rijndael, deriving the key from a password. The
 * public encrypt overload turns the text into UTF-8 bytes and passes them to the private byte
 * overload; decrypt reverses these steps through a reading crypto stream. Both sides must derive
 * key and IV the same way, or decryption fails and returns empty.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ElleLia.Security
{
    public static class CryptWorks
    {
        #region "ENCRYPT"

        private static byte[] RijndaelEncrypt(byte[] data, string password)
        {
            using (SymmetricAlgorithm sa = Rijndael.Create())
            {
                // GetBytes(16) yields a 128-bit key from the password with no salt, and the IV is
                // a new 16-byte array; encrypt and decrypt line up only while both keep these same
                // arguments.
                using (ICryptoTransform ct = sa.CreateEncryptor(new PasswordDeriveBytes(password,
                    null).GetBytes(16), new byte[16]))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write))
                        {
                            cs.Write(data, 0, data.Length);
                            // FlushFinalBlock writes the padded last block before ToArray reads
                            // the stream; without it the output would lack its final block. For
                            // example, 5 UTF-8 bytes pad to one 16-byte block, which is 24 Base64
                            // characters.
                            cs.FlushFinalBlock();

                            return ms.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Rijndael algorithm encryption
        /// </summary>
        /// <param name="data">Raw data string</param>
        /// <param name="password">crypt password</param>
        /// <returns>Encrypted string in base64 format</returns>
        public static string RijndaelEncrypt(string data, string password)
        {
            try
            {
                // Null input is encrypted as empty text.
                return Convert.ToBase64String(RijndaelEncrypt(Encoding.UTF8.GetBytes(data ?? string.Empty), password));
            }
            catch
            {
                // Any exception turns into an empty string. Because even empty input yields one
                // padded 16-byte block, an empty result from this method means failure.
                return string.Empty;
            }
        }

        #endregion "ENCRYPT"

        #region "DECRYPT"

        /// <summary>
        ///     Decrypr rijndael encrypted string
        /// </summary>
        /// <param name="data">Rijndael encrypted base64 string </param>
        /// <param name="password">password</param>
        /// <returns>Dicrypted string</returns>
        public static string RijndaelDecrypt(string data, string password)
        {
            try
            {
                using (Rijndael ar = Rijndael.Create())
                {
                    using (ICryptoTransform ct = ar.CreateDecryptor(new PasswordDeriveBytes(password,
                        null).GetBytes(16), new byte[16]))
                    {
                        // Malformed Base64 throws here and ends in the catch below. A wrong
                        // password usually ends there too, by failing padding removal.
                        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(data ?? string.Empty)))
                        {
                            using (CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Read))
                            {
                                using (StreamReader sr = new StreamReader(cs))
                                {
                                    // StreamReader decodes as UTF-8 by default, matching the
                                    // encoding used when encrypting.
                                    return sr.ReadToEnd();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // An empty result stands for any failure, and callers cannot tell it apart from
                // decrypting an empty plaintext.
                return string.Empty;
            }
        }

        #endregion "DECRYPT"
    }
}
