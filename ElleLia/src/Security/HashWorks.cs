/*
 * Builds and checks salted hashes as Base64 strings. ComputeHash appends a salt to the UTF-8 text,
 * hashes the result and stores the hash followed by the salt. VerifyHash splits a stored value at
 * the hash length for the named algorithm, recomputes with the recovered salt and compares the
 * strings. The algorithm switches in the two methods must stay in step, or verification splits the
 * salt at the wrong place.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ElleLia.Security
{
    public static class HashWorks
    {
        public static string ComputeHash(string plainText, string hashAlgorithm, byte[] saltBytes)
        {
            // A null salt means a fresh random one; passing a salt, as VerifyHash does, makes the
            // result repeatable.
            if (saltBytes == null)
            {
                int minSaltSize = 4;
                int maxSaltSize = 8;
                RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                byte[] sizeByte = new byte[1];
                rng.GetBytes(sizeByte);
                // The random byte mod 5 gives 0 to 4, so the salt is 4 to 8 bytes long. For
                // example, byte 203 gives 4 + 3 = 7.
                int saltSize = minSaltSize + sizeByte[0] % (maxSaltSize - minSaltSize + 1);
                saltBytes = new byte[saltSize];
                rng.GetNonZeroBytes(saltBytes);
                rng.Dispose();
            }
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            byte[] plainTextWithSaltBytes = new byte[plainTextBytes.Length + saltBytes.Length];
            for (int i = 0; i < plainTextBytes.Length; i++)
            {
                plainTextWithSaltBytes[i] = plainTextBytes[i];
            }
            for (int i = 0; i < saltBytes.Length; i++)
            {
                plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];
            }
            // Null becomes empty so that ToUpper does not throw; it then falls to the MD5 default
            // like any unknown name.
            if (hashAlgorithm == null)
            {
                hashAlgorithm = "";
            }
            HashAlgorithm hash;
            // Upper-casing makes the algorithm name match regardless of case.
            switch (hashAlgorithm.ToUpper())
            {
                case "SHA1":
                    hash = new SHA1Managed();
                    break;
                case "SHA256":
                    hash = new SHA256Managed();
                    break;
                case "SHA384":
                    hash = new SHA384Managed();
                    break;
                case "SHA512":
                    hash = new SHA512Managed();
                    break;
                default:
                    hash = new MD5CryptoServiceProvider();
                    break;
            }
            byte[] hashBytes = hash.ComputeHash(plainTextWithSaltBytes);
            hash.Dispose();
            // The layout is hash then salt. For example, SHA256 gives 32 hash bytes plus a 6-byte
            // salt, which is 38 bytes or 52 Base64 characters.
            byte[] hashWithSaltBytes = new byte[hashBytes.Length + saltBytes.Length];
            for (int i = 0; i < hashBytes.Length; i++)
            {
                hashWithSaltBytes[i] = hashBytes[i];
            }
            for (int i = 0; i < saltBytes.Length; i++)
            {
                hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];
            }
            string hashValue = Convert.ToBase64String(hashWithSaltBytes);
            return hashValue;
        }

        public static bool VerifyHash(string plainText, string hashAlgorithm, string hashValue)
        {
            // Malformed Base64 throws FormatException, which is not caught here.
            byte[] hashWithSaltBytes = Convert.FromBase64String(hashValue);
            if (hashAlgorithm == null)
            {
                hashAlgorithm = "";
            }
            int hashSizeInBits;
            switch (hashAlgorithm.ToUpper())
            {
                case "SHA1":
                    hashSizeInBits = 160;
                    break;
                case "SHA256":
                    hashSizeInBits = 256;
                    break;
                case "SHA384":
                    hashSizeInBits = 384;
                    break;
                case "SHA512":
                    hashSizeInBits = 512;
                    break;
                default:
                    // 128 bits is the MD5 size, matching the default branch in ComputeHash.
                    hashSizeInBits = 128;
                    break;
            }
            int hashSizeInBytes = hashSizeInBits / 8;
            // A value shorter than the hash cannot hold it, so it fails at once.
            if (hashWithSaltBytes.Length < hashSizeInBytes)
            {
                return false;
            }
            // The salt is whatever follows the hash. If nothing follows, an empty non-null array
            // goes to ComputeHash, which then hashes with no salt instead of making a random one.
            byte[] saltBytes = new byte[hashWithSaltBytes.Length - hashSizeInBytes];
            for (int i = 0; i < saltBytes.Length; i++)
            {
                saltBytes[i] = hashWithSaltBytes[hashSizeInBytes + i];
            }
            string expectedHashString = ComputeHash(plainText, hashAlgorithm, saltBytes);
            // Comparing the whole Base64 strings checks the hash and the salt together.
            return (hashValue == expectedHashString);
        }
    }
}
