/*
 * Stand-in for the obfuscator's runtime that the GUI's protected classes call (ChoiceAccountForm,
 * ToolStripEx, SkypeAuthPanel, CallEventArgs, SaveWindowPosition's Protection classes). That runtime is
 * not part of the project and its hidden strings, keys and payloads are not decoded here: the string
 * table and the protection members refuse, the "is registered" probe reports false and the
 * initialiser does nothing.
 */
using System;

internal static class hy
{
    internal static void SLV0fFIsptsZtjvFft17()
    {
    }
}

namespace eVCI2vV1KZOBEEkkuX
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    internal sealed class euLidThjefmnbXJffn : Attribute
    {
        public bool Exclude { get; set; }

        public bool ApplyToMembers { get; set; }

        public bool StripAfterObfuscation { get; set; }
    }
}

namespace eRcOvOehnaOwWvffFI
{
    internal static class eFWJQUKe0nZ4I7fibS
    {
        internal static string eRBOVaylL(int id)
        {
            throw new NotSupportedException("The obfuscator runtime is not present");
        }

        internal static bool eIyZVkxnm(int id)
        {
            return false;
        }
    }
}

namespace egkUGlTX0DmktRqHEE
{
    internal partial class eV2KpXFBxUd2YTmGSA
    {
        internal static readonly object ejTOOSQJ80 = new object();

        internal static byte[] ea4OgQqEqa
        {
            get { throw new NotSupportedException("The obfuscator runtime is not present"); }
        }

        internal static byte[] eJoO6Dx5Uu
        {
            get { throw new NotSupportedException("The obfuscator runtime is not present"); }
        }

        internal object ei3ZhoAJbs(object context, Type type, object instance, params object[] flags)
        {
            throw new NotSupportedException("The obfuscator runtime is not present");
        }

        internal class ePh30f0gPaK3WuqM11
        {
            internal ePh30f0gPaK3WuqM11(string key)
            {
                throw new NotSupportedException("The obfuscator runtime is not present");
            }

            internal byte[] eshQAwgLJ3(byte[] data)
            {
                throw new NotSupportedException("The obfuscator runtime is not present");
            }
        }
    }
}
