/*
 * The licence runtime the metadata proxy classes call from their static constructors
 * (IntegrityGuard, RuntimeBootstrap, ComponentLicenseProvider, ImplFactory, LicenseVerifier). It is
 * not part of this program, so nothing here verifies anything and every check is refused: the
 * values compared never match, the halt ends the type's initialisation with a LicenseException,
 * and the licence providers grant no licence.
 */
using System;
using System.ComponentModel;

namespace Protection
{
    internal static class IntegrityGuard
    {
        internal static string Transform(string token, string key)
        {
            return string.Empty;
        }

        internal static void Halt()
        {
            throw new LicenseException(null);
        }
    }

    internal static class RuntimeBootstrap
    {
        internal static void Initialize()
        {
        }
    }

    internal class ComponentLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}

namespace SalesForceAPI
{
    internal class ImplFactory : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }

    internal static class LicenseVerifier
    {
        internal static string getVersion(string token, string key)
        {
            return string.Empty;
        }

        internal static void verifyLicenseError()
        {
            throw new LicenseException(null);
        }
    }
}
