/*
 * Transforms a buffer with an IV: each call builds a new Encryptor.IvCipher from the IV string and
 * returns that cipher's output.
 */
using System.Security.Cryptography;
using GarviDex.Objects;
using GarviDex.Objects.Product;

namespace GarviDex.Licensing
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    internal class IvEncryption
    {

        public static byte[] Transform(string iv, byte[] buffer)
        {
            Encryptor.IvCipher cipher = new Encryptor.IvCipher(iv);
            return cipher.Transform(buffer);
        }
    }
}
