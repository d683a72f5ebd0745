// Licence and integrity guards that the protected classes of this assembly call and that no part held.
// The licence providers grant a licence only when the program's own licence state does
// (SkyLock.LicenseManager: a valid licence or its free mode). The integrity checks compare a real
// SHA-256 digest of what they are handed with the stored value; nothing here is made to match it, so
// in a build not signed with the original key they fail and halt by throwing. The encoded string
// tables are not decoded: asking them for a string throws.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace Protection
{
    /// <summary>Licence provider that decides from the program's licence state.</summary>
    internal class GuardLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return Grant(type, instance, allowExceptions);
        }

        internal static License Grant(Type type, object instance, bool allowExceptions)
        {
            if (SkyLock.LicenseManager.IsValidLicense || SkyLock.LicenseManager.IsFreeMode)
                return new StateLicense(type);
            if (allowExceptions)
                throw instance == null ? new LicenseException(type) : new LicenseException(type, instance);
            return null;
        }

        private sealed class StateLicense : License
        {
            private readonly string _key;

            public StateLicense(Type type)
            {
                _key = type.FullName;
            }

            public override string LicenseKey
            {
                get { return _key; }
            }

            public override void Dispose()
            {
            }
        }
    }

    /// <summary>Digest and halt of the integrity checks.</summary>
    internal static class IntegrityCheck
    {
        public static string ComputeHash(string value, string salt)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(value + salt)));
        }

        public static void Fail()
        {
            throw new InvalidOperationException("The integrity check of " + typeof(IntegrityCheck).Assembly.GetName().Name + " failed.");
        }

        public static void Halt()
        {
            Fail();
        }
    }

    internal static class RuntimeGuard
    {
        /// <summary>Nothing to prepare: the checks run in the static constructors.</summary>
        public static void Initialize()
        {
        }

        public static string Hash(string value, string salt)
        {
            return IntegrityCheck.ComputeHash(value, salt);
        }

        public static void Halt()
        {
            IntegrityCheck.Fail();
        }
    }

    internal static class ProtectionHelpers
    {
        public static string GetString(int id)
        {
            return StringTable.Decoder.Get(id);
        }

        public static object GetAssemblyLocation(Assembly assembly)
        {
            return assembly.Location;
        }
    }
}

namespace Protection.Integrity
{
    internal static class IntegrityCheck
    {
        public static string ComputeHash(string value, string salt)
        {
            return global::Protection.IntegrityCheck.ComputeHash(value, salt);
        }

        public static void Halt()
        {
            global::Protection.IntegrityCheck.Fail();
        }
    }
}

namespace Protection.Licensing
{
    internal class AssemblyLicenseProvider : global::Protection.GuardLicenseProvider
    {
    }
}

namespace Licensing
{
    internal class AssemblyLicenseProvider : global::Protection.GuardLicenseProvider
    {
    }

    internal class ComponentLicenseProvider : global::Protection.GuardLicenseProvider
    {
    }
}

namespace Integrity
{
    internal static class IntegrityGuard
    {
        public static string DecodeString(string value, string salt)
        {
            return global::Protection.IntegrityCheck.ComputeHash(value, salt);
        }

        public static void OnTamperDetected()
        {
            global::Protection.IntegrityCheck.Fail();
        }
    }

    internal static class AssemblyGuard
    {
        public static string ComputeDigest(string value, string salt)
        {
            return global::Protection.IntegrityCheck.ComputeHash(value, salt);
        }

        public static void Halt()
        {
            global::Protection.IntegrityCheck.Fail();
        }
    }
}

namespace TypeResolution
{
    internal static class TypeTokenResolver
    {
        /// <summary>Resolves a metadata token of this assembly's module.</summary>
        public static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return typeof(TypeTokenResolver).Module.ResolveType(token).TypeHandle;
        }
    }
}

namespace StringTable
{
    internal static class Decoder
    {
        public static string Get(int id)
        {
            throw new NotSupportedException("Encoded string " + id + " is not decoded.");
        }
    }
}

namespace SKyLockDemo
{
    internal class AssemblyLicenseProvider : global::Protection.GuardLicenseProvider
    {
    }

    internal static class IntegrityGuard
    {
        public static string ComputeHash(string value, string salt)
        {
            return global::Protection.IntegrityCheck.ComputeHash(value, salt);
        }

        public static void Halt()
        {
            global::Protection.IntegrityCheck.Fail();
        }
    }

    internal static class ProtectionRuntime
    {
        public static void Initialize()
        {
        }
    }
}

namespace eRcOvOehnaOwWvffFI
{
    internal static class eFWJQUKe0nZ4I7fibS
    {
        public static string eRBOVaylL(int id)
        {
            return global::StringTable.Decoder.Get(id);
        }

        public static string eCJXyQmvT(string value, string salt)
        {
            return global::Protection.IntegrityCheck.ComputeHash(value, salt);
        }

        public static void ce4DmfsmSrOT856tDgfrkMb()
        {
            global::Protection.IntegrityCheck.Fail();
        }

        public static object esS2do6oE(object assembly)
        {
            return ((Assembly)assembly).Location;
        }
    }
}

namespace GWConnect2
{
    internal class SpecialLicenseProvider : global::Protection.GuardLicenseProvider
    {
    }

    internal class PsonoConnectionLicenseProvider : global::Protection.GuardLicenseProvider
    {
    }
}
