/*
 * Builds machine identification codes and answers licensing queries about the loaded assemblies
 * and the entry program's location, and shows user messages. AnyAssemblyMatches scans every
 * assembly in the current application domain for one attribute or name value. ShowMessage first
 * looks for a handler type in this class's own assembly and falls back to a standard message box.
 * The three machine-code builders share one layout: six groups, each made of digits from an MD5
 * hash. They all lock the same shared object, and BuildLocalizedMachineCode picks between the
 * slash-separated and the dash-separated form.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace egkUGlTX0DmktRqHEE
{
    partial class eV2KpXFBxUd2YTmGSA : System.ComponentModel.LicenseProvider
    {
        /// <summary>
        /// Returns true as soon as any loaded assembly carries the given value for the kind named
        /// by attributeType. The attribute kinds are compared against their text property.
        /// System.Version and AssemblyName act as markers that select the assembly's version number
        /// or simple name instead. Comparison is exact and case-sensitive.
        /// </summary>
        private bool AnyAssemblyMatches(Type attributeType, string value)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // An assembly without the requested attribute makes the [0] index throw. The empty
                // catch then skips that assembly and moves to the next, so one bad assembly never
                // ends the scan.
                try
                {
                    // At most one of the following branches applies, because attributeType is
                    // matched against each supported type in turn.
                    if (attributeType == typeof(System.Reflection.AssemblyCompanyAttribute))
                    {
                        System.Reflection.AssemblyCompanyAttribute attribute = (System.Reflection.AssemblyCompanyAttribute)(assembly.GetCustomAttributes(attributeType, false)[0]);
                        if (attribute.Company.ToString() == value) return true;
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyCopyrightAttribute))
                    {
                        System.Reflection.AssemblyCopyrightAttribute attribute = (System.Reflection.AssemblyCopyrightAttribute)(assembly.GetCustomAttributes(attributeType, false)[0]);
                        if (attribute.Copyright.ToString() == value) return true;
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyDescriptionAttribute))
                    {
                        System.Reflection.AssemblyDescriptionAttribute attribute = (System.Reflection.AssemblyDescriptionAttribute)(assembly.GetCustomAttributes(attributeType, false)[0]);
                        if (attribute.Description.ToString() == value) return true;
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyProductAttribute))
                    {
                        System.Reflection.AssemblyProductAttribute attribute = (System.Reflection.AssemblyProductAttribute)(assembly.GetCustomAttributes(attributeType, false)[0]);
                        if (attribute.Product.ToString() == value) return true;
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyTitleAttribute))
                    {
                        System.Reflection.AssemblyTitleAttribute attribute = (System.Reflection.AssemblyTitleAttribute)(assembly.GetCustomAttributes(attributeType, false)[0]);
                        if (attribute.Title.ToString() == value) return true;
                    }
                    if (attributeType == typeof(System.Reflection.AssemblyTrademarkAttribute))
                    {
                        System.Reflection.AssemblyTrademarkAttribute attribute = (System.Reflection.AssemblyTrademarkAttribute)(assembly.GetCustomAttributes(attributeType, false)[0]);
                        if (attribute.Trademark.ToString() == value) return true;
                    }
                    if (attributeType == typeof(System.Version))
                    {
                        System.Version version = assembly.GetName().Version;
                        if (version.ToString().Replace("." + "0", "").Replace(".", "") == value.Replace("." + "0", "").Replace(".", "")) return true;
                    }
                    // The AssemblyName type only selects this branch. The comparison uses the
                    // assembly's simple name, not its full display name.
                    if (attributeType == typeof(System.Reflection.AssemblyName) && assembly.GetName().Name.ToString() == value) return true;
                }
                catch
                {
                }
            }
            // Also reached when no assembly matches, or when attributeType is none of the handled
            // types.
            return false;
        }

        /// <summary>
        /// Returns false unconditionally.
        /// </summary>
        internal static bool IsSuppressed()
        {
            return false;
        }

        /// <summary>
        /// Delivers the message through the first type in this class's assembly that carries an
        /// attribute with a fixed full type name. If no such type exists, or the reflective call
        /// fails, the message goes to a MessageBox instead.
        /// </summary>
        internal static void ShowMessage(string message)
        {
            try
            {
                {
                    Type[] types = typeof(eV2KpXFBxUd2YTmGSA).Assembly.GetTypes();
                    for (int index = 0; index < types.Length; index++)
                    {
                        // Only attributes declared directly on the type are checked, because
                        // inherit is false.
                        foreach (object attribute in types[index].GetCustomAttributes(false))
                        {
                            if (attribute.GetType().FullName == "AHFMFKIHEOLAAGGAMEBEMIGOFACDKLHOAGPP.AHAECFMDKPDHBEMELAIENJGMLJLPJCOAOFBK")
                            {
                                // A null target with InvokeMethod calls a static method of the
                                // given name on the matching type, with the message as its sole
                                // argument.
                                types[index].InvokeMember("AHACJGOFABBMJGODBAEIJJKFMIHONIIEGNHH", System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { message });
                                // Returning here means the message box is never shown once a
                                // handler has accepted the message.
                                return;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached when no handler type was found or when the reflective path threw.
            try
            {
                MessageBox.Show(message);
            }
            catch
            {
                // Used only when the message box itself cannot be shown.
                LogMessage("Failed to show message " + message + ". Please verify if your .Net version is compatible with XLibs.");
            }
        }

        internal static void LogMessage(string message)
        {
        }

        /// <summary>
        /// Returns the entry program's location and caches it in eEbOI5W3bl, so later calls skip
        /// the lookup. Any failure yields an empty string. That result is not cached, so the next
        /// call tries again.
        /// </summary>
        private static string GetEntryLocation()
        {
            try
            {
                if (eEbOI5W3bl != null) return eEbOI5W3bl;
                System.Reflection.Assembly entryAssembly = System.Reflection.Assembly.GetEntryAssembly();
                // There is no entry assembly when code runs without a managed entry point. In that
                // case the path comes from eXJZrUkFhV instead of from assembly metadata.
                if (entryAssembly == null)
                {
                    try
                    {
                        // The buffer is created with 260 characters of capacity, and that capacity
                        // is passed as the size limit for the call to fill it.
                        var buffer = new System.Text.StringBuilder(260);
                        eXJZrUkFhV(IntPtr.Zero, buffer, buffer.Capacity);
                        // GetFullPath turns whatever text was returned into an absolute,
                        // normalised path before caching it.
                        eEbOI5W3bl = System.IO.Path.GetFullPath(buffer.ToString());
                        return eEbOI5W3bl;
                    }
                    catch
                    {
                        string codeBase = entryAssembly.EscapedCodeBase;
                        var uri = new Uri(codeBase);
                        if (uri.Scheme == Uri.UriSchemeFile)
                        {
                            eEbOI5W3bl = UriToLocalPath(codeBase);
                        }
                        else
                        {
                            eEbOI5W3bl = uri.ToString();
                        }
                        return eEbOI5W3bl;
                    }
                }
                else
                {
                    // EscapedCodeBase gives the location as a URI string, which is parsed to
                    // decide whether it names a local file.
                    string codeBase = entryAssembly.EscapedCodeBase;
                    var uri = new Uri(codeBase);
                    if (uri.Scheme == Uri.UriSchemeFile)
                    {
                        eEbOI5W3bl = UriToLocalPath(codeBase);
                    }
                    else
                    {
                        // Non-file locations, such as a network URL, are kept in their URI text
                        // form.
                        eEbOI5W3bl = uri.ToString();
                    }
                    return eEbOI5W3bl;
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Converts a URI string to a local path. Fragment is appended because Uri splits off any
        /// text after a '#', and LocalPath alone would drop it.
        /// </summary>
        internal static string UriToLocalPath(string uriText)
        {
            var uri = new Uri(uriText);
            return uri.LocalPath + uri.Fragment;
        }

        /// <summary>
        /// Builds a six-group code, combining hashed values from the e-prefixed methods for the
        /// groups that are switched on. Each switched-off group is instead derived from a hash of
        /// the code built so far. That makes every later group depend on the earlier ones, so
        /// changing the step order changes the result.
        /// </summary>
        internal static string BuildMachineCode(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth, bool includePrefix, bool includeSuffix)
        {
            // Serialises concurrent calls with the other builders that lock the same object.
            lock (eEUOhA8jhh)
            {
                string code = "";

                // A new MD5 instance is created per call and used only inside the lock.
                var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                if (includePrefix)
                {
                    // Each text is hashed as UTF-16 little-endian bytes, so its exact characters,
                    // including case, determine the digits.
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eNpZSqifCb()));
                    // hash[3] with "0" gives one to three digits, and hash[11] with "000" always
                    // gives three. For example, bytes 7 and 42 give "7042", while 200 and 5 give
                    // "200005", so a group is four to six characters long.
                    code = hash[3].ToString("0");
                    code += hash[11].ToString("000") + "-";
                }
                else
                {
                    // A switched-off prefix is the constant "0000". The first hash-derived
                    // fallback group below is therefore computed from "0000-".
                    code = "0000-";
                }
                if (includeFirst)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(emhZ9ifqDJ()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000") + "-";
                }
                else
                {
                    // The fallback hashes the partial code, including its trailing separator, and
                    // reads different byte positions than the source-based branch.
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[6].ToString("0");
                    code += hash[7].ToString("000") + "-";
                }
                if (includeSecond)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(elDZiR8tPX()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000") + "-";
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[15].ToString("0");
                    code += hash[7].ToString("000") + "-";
                }
                if (includeThird)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(erXZLeVdys()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000") + "-";
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[2].ToString("0");
                    code += hash[14].ToString("000") + "-";
                }
                // The fourth group has no trailing separator.
                if (includeFourth)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(egQZWFir3j()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000");
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[1].ToString("0");
                    code += hash[9].ToString("000");
                }
                // The suffix is appended directly after the fourth group with no separator.
                if (includeSuffix)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(e7KZcjZZr0()));
                    code += hash[3].ToString("0");
                    // Both suffix bytes use the "0" format without padding. Bytes 7 and 42 give
                    // "742", so the suffix is two to six digits long.
                    code += hash[11].ToString("0");
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[6].ToString("0");
                    code += hash[8].ToString("0");
                }
                // With every group at minimum length, the result looks like
                // 0000-7042-1003-5120-9001 followed by the suffix, for example 74.
                return code;
            }
        }

        /// <summary>
        /// Returns the constant "1041" on every call.
        /// </summary>
        internal static string GetLanguageCode()
        {
            return "1041";
        }

        internal static string BuildLocalizedMachineCode(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth, bool includePrefix, bool includeSuffix)
        {
            // Only the text "1031" selects the slash-separated form. Because GetLanguageCode
            // always returns "1041", this method always returns the dash-separated form.
            if (GetLanguageCode() == "1031") return BuildSlashedMachineCode(includeFirst, includeSecond, includeThird, includeFourth, includePrefix, includeSuffix);
            return BuildDashedMachineCode(includeFirst, includeSecond, includeThird, includeFourth, includePrefix, includeSuffix);
        }

        /// <summary>
        /// Same layout and fallback chain as BuildMachineCode, but with "/" between groups. The
        /// switched-on fourth group hashes ePOZYqEMxn instead of egQZWFir3j, so the digits can
        /// differ even where the separators are ignored.
        /// </summary>
        internal static string BuildSlashedMachineCode(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth, bool includePrefix, bool includeSuffix)
        {
            lock (eEUOhA8jhh)
            {
                string code = "";

                var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                if (includePrefix)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eNpZSqifCb()));
                    code = hash[3].ToString("0");
                    code += hash[11].ToString("000") + "/";
                }
                else
                {
                    // A switched-off prefix is "0000/". Every fallback hash in this method is
                    // therefore computed over slash-separated text and gives different digits than
                    // the dash-separated builders.
                    code = "0000/";
                }
                if (includeFirst)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(emhZ9ifqDJ()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000") + "/";
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[6].ToString("0");
                    code += hash[7].ToString("000") + "/";
                }
                if (includeSecond)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(elDZiR8tPX()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000") + "/";
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[15].ToString("0");
                    code += hash[7].ToString("000") + "/";
                }
                if (includeThird)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(erXZLeVdys()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000") + "/";
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[2].ToString("0");
                    code += hash[14].ToString("000") + "/";
                }
                if (includeFourth)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(ePOZYqEMxn()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000");
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[1].ToString("0");
                    code += hash[9].ToString("000");
                }
                if (includeSuffix)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(e7KZcjZZr0()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("0");
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[6].ToString("0");
                    code += hash[8].ToString("0");
                }
                return code;
            }
        }

        /// <summary>
        /// Same dash-separated layout as BuildMachineCode, but the switched-on second group hashes
        /// eaXZTmlnyi and the switched-on fourth group hashes ebgZsW7m69. The two methods can
        /// therefore return different codes for the same flags.
        /// </summary>
        internal static string BuildDashedMachineCode(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth, bool includePrefix, bool includeSuffix)
        {
            lock (eEUOhA8jhh)
            {
                string code = "";

                var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                if (includePrefix)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eNpZSqifCb()));
                    code = hash[3].ToString("0");
                    code += hash[11].ToString("000") + "-";
                }
                else
                {
                    code = "0000-";
                }
                if (includeFirst)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(emhZ9ifqDJ()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000") + "-";
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[6].ToString("0");
                    code += hash[7].ToString("000") + "-";
                }
                if (includeSecond)
                {
                    // This source differs from the one BuildMachineCode and
                    // BuildSlashedMachineCode use for the second group.
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(eaXZTmlnyi()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000") + "-";
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[15].ToString("0");
                    code += hash[7].ToString("000") + "-";
                }
                if (includeThird)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(erXZLeVdys()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000") + "-";
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[2].ToString("0");
                    code += hash[14].ToString("000") + "-";
                }
                if (includeFourth)
                {
                    // This source differs from the fourth-group sources used by the other two
                    // builders.
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(ebgZsW7m69()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("000");
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[1].ToString("0");
                    code += hash[9].ToString("000");
                }
                // As in the other builders, the suffix digits follow the fourth group directly.
                // When switched off, they come from a hash of the complete dash-separated code.
                if (includeSuffix)
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(e7KZcjZZr0()));
                    code += hash[3].ToString("0");
                    code += hash[11].ToString("0");
                }
                else
                {
                    byte[] hash = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(code));
                    code += hash[6].ToString("0");
                    code += hash[8].ToString("0");
                }
                return code;
            }
        }
    }
}
