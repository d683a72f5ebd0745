/*
 * Stand-in for the obfuscator's runtime that KeyDecoder and PayloadCipher call (integrity check,
 * hidden strings, keys and payload store). That runtime is not part of the project and its hidden
 * data is not decoded here: every member refuses, so the integrity checks never pass.
 */
using System;

namespace Protection
{
    internal static class IntegrityGuard
    {
        internal static string Check(string token, string salt) { throw new NotSupportedException("The obfuscator runtime is not present"); }

        internal static void Halt() { throw new NotSupportedException("The obfuscator runtime is not present"); }

        internal static string GetString(int id) { throw new NotSupportedException("The obfuscator runtime is not present"); }
    }

    internal static class RuntimeInit
    {
        internal static void Start() { throw new NotSupportedException("The obfuscator runtime is not present"); }
    }

    internal class MailBox
    {
    }

    internal class CommonValues
    {
        internal static readonly object SyncRoot = new object();

        internal static byte[] Key { get { throw new NotSupportedException("The obfuscator runtime is not present"); } }

        internal static byte[] IV { get { throw new NotSupportedException("The obfuscator runtime is not present"); } }

        internal object GetPropertyByTypeName(object target, Type type, object index, params object[] flags)
        {
            throw new NotSupportedException("The obfuscator runtime is not present");
        }

        internal class CryptoData
        {
            internal CryptoData(string data) { throw new NotSupportedException("The obfuscator runtime is not present"); }

            internal byte[] DecryptStream(byte[] data) { throw new NotSupportedException("The obfuscator runtime is not present"); }
        }
    }
}
