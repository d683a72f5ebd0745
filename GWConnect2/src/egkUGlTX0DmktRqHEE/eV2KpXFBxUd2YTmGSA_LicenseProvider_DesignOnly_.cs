/*
 * Holds one-line static wrappers, each making a single call to a framework member or a helper on
 * arguments typed as object and cast back to their concrete type inside. They cover registry keys,
 * files and folders, Unicode and ASCII text, Base64, symmetric encryptor and decryptor streams,
 * assembly and manifest-resource lookup, AppDomain probing paths, LicenseContext saved keys, and
 * writing limit values onto a DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC instance. No wrapper keeps
 * state, so the caller sets the order of calls: for example, set the cipher mode before creating a
 * transform, and write, then FlushFinalBlock, then ToArray. A wrong argument type fails at the
 * cast with InvalidCastException, not at compile time.
 */
using System;
using System.Reflection;
using Microsoft.Win32;
using System.Text;
using System.Management;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;
using System.IO;
using NLog;


using System.Diagnostics;


using Directory = System.IO.Directory;
using Path = System.IO.Path;

namespace egkUGlTX0DmktRqHEE
{
    internal partial class eV2KpXFBxUd2YTmGSA : LicenseProvider
    {
        /// <summary>
        /// CreateDirectory creates every missing parent folder and returns the DirectoryInfo even
        /// when the folder already exists. A null path throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nd(object e) { return Directory.CreateDirectory((string)e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ks() { return epxZVVYLd9(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool kt() { return ebXZmUiWnK(); }
        /// <summary>
        /// OpenSubKey returns null when the subkey is missing, so check the result before passing
        /// it to ll, pm or nk. With o true the key opens writable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object je(object e, object n, bool o) { return ((RegistryKey)e).OpenSubKey((string)n, o); }
        /// <summary>
        /// GetValue returns null for an absent value name. The boxed type follows the stored kind:
        /// binary data comes back as byte[], a DWORD as int, text as string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ll(object e, object n) { return ((RegistryKey)e).GetValue((string)n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool je(object e, object n, object o, object @as) { return ((e9rQjEaTv34tjv67TN)e).elQhd3UU1M((string)n, (byte[])o, (byte[])@as); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nf(object e) { return eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.esS2do6oE(e); }
        /// <summary>
        /// A null string passes the cast but throws NullReferenceException here. Length counts
        /// UTF-16 code units, so a character outside the BMP counts as 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ng(object e) { return ((string)e).Length; }
        /// <summary>
        /// File.Exists returns false instead of throwing for null, empty or malformed paths and
        /// when access is denied, so false does not prove the file is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool nh(object e) { return File.Exists((string)e); }
        /// <summary>
        /// Returns the parent of the path, e.g. "C:\a\b.txt" gives "C:\a". A root such as "C:\" or
        /// a null input gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ni(object e) { return Path.GetDirectoryName((string)e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object lm(object e, object n) { return ef5Z5bS0oR((string)e, (string)n); }

        /// <summary>
        /// Null pieces count as empty, so Concat("a", null, "c") gives "ac".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object je(object e, object n, object o) { return string.Concat((string)e, (string)n, (string)o); }

        /// <summary>
        /// UTF-16 little-endian uses two bytes per BMP character, e.g. "ab" becomes 61 00 62 00.
        /// Decode with the same Encoding through ln or pu, or the round trip breaks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ku() { return Encoding.Unicode; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nj(object e) { return eLdZ0CCJnJ((string)e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ln(object e, object n) { return ((Encoding)e).GetString((byte[])n); }

        /// <summary>
        /// Milliseconds since system start. The value wraps to negative after about 24.9 days, and
        /// the difference of two readings stays correct across one wrap only as plain int
        /// subtraction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int kv() { return Environment.TickCount; }

        /// <summary>
        /// CreateSubKey opens the key if it exists, otherwise creates it, and returns it writable.
        /// Close it with nk when finished.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object lo(object e, object n) { return ((RegistryKey)e).CreateSubKey((string)n); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object pl(object e, object n, object o) { return ((e9rQjEaTv34tjv67TN)e).e2RhXPIW3b((byte[])n, (byte[])o); }
        /// <summary>
        /// SetValue picks the registry kind from the runtime type of o: string is stored as text,
        /// int as DWORD, byte[] as binary. That choice decides what ll later returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pm(object e, object n, object o) { ((RegistryKey)e).SetValue((string)n, o); }
        /// <summary>
        /// Close flushes pending changes and frees the handle. Any later call on the same key
        /// fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void nk(object e) { ((RegistryKey)e).Close(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint pn(object e, object n, object o) { return efvZXcjpuX((string)e, (string)n, (string)o); }

        /// <summary>
        /// With the ASCII encoding from kw, every character above 127 becomes '?', so non-ASCII
        /// text cannot be recovered afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object lp(object e, object n) { return ((Encoding)e).GetBytes((string)n); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void je(object e, object n, int o, int @as) { ((Stream)e).Write((byte[])n, o, @as); }
        /// <summary>
        /// After Close, Read and Write throw ObjectDisposedException. MemoryStream.ToArray (nn)
        /// still works on a closed stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void nl(object e) { ((Stream)e).Close(); }

        /// <summary>
        /// Set the mode before po or pp. A transform created earlier keeps the mode that was set
        /// when it was made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void je(object e, CipherMode n) { ((SymmetricAlgorithm)e).Mode = n; }

        /// <summary>
        /// Key and IV must be lengths the algorithm accepts, for AES a 16, 24 or 32 byte key and a
        /// 16 byte IV. Otherwise creation throws CryptographicException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object po(object e, object n, object o) { return ((SymmetricAlgorithm)e).CreateEncryptor((byte[])n, (byte[])o); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object kw() { return Encoding.ASCII; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object je(bool e, bool n, bool o, bool @as, bool bc, bool by) { return erxZ60Wnmj(e, n, o, @as, bc, by); }
        /// <summary>
        /// FlushFinalBlock writes the last padded block. Without it, nn returns output missing its
        /// final block. Calling it twice on one CryptoStream throws NotSupportedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void nm(object e) { ((CryptoStream)e).FlushFinalBlock(); }

        /// <summary>
        /// ToArray copies every byte written, whatever the current Position is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nn(object e) { return ((MemoryStream)e).ToArray(); }

        /// <summary>
        /// Every 3 input bytes become 4 characters, padded with '='. For example 16 bytes give 24
        /// characters ending in "==".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object no(object e) { return Convert.ToBase64String((byte[])e); }
        /// <summary>
        /// Throws FormatException when the length or characters are not valid Base64. Whitespace is
        /// ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object np(object e) { return Convert.FromBase64String((string)e); }
        /// <summary>
        /// Decryption needs the same key, IV, mode and padding used to encrypt. A mismatch
        /// typically shows up as a CryptographicException when the final block is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object pp(object e, object n, object o) { return ((SymmetricAlgorithm)e).CreateDecryptor((byte[])n, (byte[])o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object pu(object e, object n, int o, int @as) { return ((Encoding)e).GetString((byte[])n, o, @as); }

        /// <summary>
        /// The comparison is culture-sensitive. It returns -1 when the text is not found and 0 for
        /// an empty search string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int lq(object e, object n) { return ((string)e).IndexOf((string)n); }
        /// <summary>
        /// Closing a BinaryReader also closes the stream it reads from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void nq(object e) { ((BinaryReader)e).Close(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool lr(object e, object n) { return ((eylgxysE3ryIvse98r)e).e2Mh9mJwOW((byte[])n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ls(object e, object n) { return ((eylgxysE3ryIvse98r)e).eywhL2xgaK((byte[])n); }
        /// <summary>
        /// Reads four bytes little-endian, e.g. 01 00 00 00 gives 1. Fewer than four remaining
        /// bytes throw EndOfStreamException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int nr(object e) { return ((BinaryReader)e).ReadInt32(); }

        /// <summary>
        /// The indexer adds the key or replaces its value if present. A null key, or one not
        /// comparable with the existing keys, throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pq(object e, object n, object o) { ((System.Collections.SortedList)e)[n] = o; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object kx() { return IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void je(object e, IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).JNCMNPFAADHMCEDFCKKDFIFJHPGCICHLNNLG(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void je(object e, IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void py(object e, IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(n); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pz(object e, IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(n); }

        /// <summary>
        /// Designtime when a designer hosts the component, Runtime otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LicenseUsageMode ns(object e) { return ((LicenseContext)e).UsageMode; }
        /// <summary>
        /// The base runtime LicenseContext returns null here, so a null result is normal outside a
        /// design-time context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object je(object e, Type n, object o) { return ((LicenseContext)e).GetSavedLicenseKey(n, (Assembly)o); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ky() { return AppDomain.CurrentDomain; }
        /// <summary>
        /// Returns a snapshot. Assemblies loaded after this call are not in the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nt(object e) { return ((AppDomain)e).GetAssemblies(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nu(object e) { return eG6WxsHu7((string)e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nv(object e) { return eBjYeP6qH((string)e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nw(object e) { return er2sltyuK((string)e); }
        /// <summary>
        /// The base LicenseContext ignores this call, so the key is kept only by a context that
        /// overrides it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void qa(object e, Type n, object o) { ((LicenseContext)e).SetSavedLicenseKey(n, (string)o); }

        /// <summary>
        /// je is overloaded many times. The compiler picks by argument types, so passing an int
        /// first selects this overload rather than an object-first one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool je(int e, object n) { return evXZOPc3vi(e, (eylgxysE3ryIvse98r)n); }

        /// <summary>
        /// Hashtable enumeration order is unspecified. Changing the table while enumerating makes
        /// oa throw InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nx(object e) { return ((System.Collections.Hashtable)e).GetEnumerator(); }
        /// <summary>
        /// Key and Value throw InvalidOperationException before the first successful oa or after oa
        /// has returned false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ny(object e) { return ((System.Collections.IDictionaryEnumerator)e).Key; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object nz(object e) { return ((System.Collections.IDictionaryEnumerator)e).Value; }

        /// <summary>
        /// Compares string contents ordinally, not references: null against null gives false, null
        /// against "" gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool lu(object e, object n) { return (string)e != (string)n; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool oa(object e) { return ((System.Collections.IEnumerator)e).MoveNext(); }

        /// <summary>
        /// Subtraction ignores DateTime.Kind, so mixing UTC and local values shifts the result by
        /// the offset. An n later than e gives a negative TimeSpan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan je(DateTime e, DateTime n) { return e - n; }

        /// <summary>
        /// A NaN input stays NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double je(double e) { return Math.Abs(e); }
        /// <summary>
        /// Fills every element of the array. A zero-length array is left as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void lv(object e, object n) { ((Random)e).NextBytes((byte[])n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void je(object e, int n, object o, int @as, int bc) { System.Array.Copy((Array)e, n, (Array)o, @as, bc); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object lw(object e, object n) { return ((ePh30f0gPaK3WuqM11)e).eshQAwgLJ3((byte[])n); }

        /// <summary>
        /// Encodes only the slice, e.g. offset 4 and length 3 give 4 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object je(object e, int n, int o) { return Convert.ToBase64String((byte[])e, n, o); }

        /// <summary>
        /// Returns the assembly of the method that called kz. NoInlining matters here: if kz were
        /// inlined, the answer would move one frame further up the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object kz() { return Assembly.GetCallingAssembly(); }
        /// <summary>
        /// Uses Assembly's equality operator, which compares by Equals rather than plain reference
        /// identity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool lx(object e, object n) { return (Assembly)e != (Assembly)n; }
        /// <summary>
        /// Returns the index of the new item, which equals the Count before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ly(object e, object n) { return ((System.Collections.ArrayList)e).Add(n); }
        /// <summary>
        /// Null when the process was started from unmanaged code without a managed entry point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object la() { return Assembly.GetEntryAssembly(); }
        /// <summary>
        /// Always the assembly that contains this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object lb() { return Assembly.GetExecutingAssembly(); }

        /// <summary>
        /// Replaces every occurrence using an ordinal match. A null replacement removes the
        /// matches, and an empty search string throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object pr(object e, object n, object o) { return ((string)e).Replace((string)n, (string)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object pb(object e, int n) { return ((System.Collections.ArrayList)e)[n]; }
        /// <summary>
        /// Resource names come back exactly as embedded and compare case-sensitively.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ob(object e) { return ((Assembly)e).GetManifestResourceNames(); }
        /// <summary>
        /// Uses the current culture, so under Turkish "i" becomes "İ" rather than "I".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object oc(object e) { return ((string)e).ToUpper(); }

        /// <summary>
        /// May return fewer bytes than requested, and 0 only at end of stream, so filling a buffer
        /// needs a loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int pv(object e, object n, int o, int @as) { return ((Stream)e).Read((byte[])n, o, @as); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int od(object e) { return ((System.Collections.ArrayList)e).Count; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object lc() { return etjZDkPADK(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object oe(object e) { return ((AppDomain)e).BaseDirectory; }
        /// <summary>
        /// Matches with Equals and returns -1 when the item is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int lz(object e, object n) { return ((System.Collections.ArrayList)e).IndexOf(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object of(object e) { return ((AppDomain)e).SetupInformation; }

        /// <summary>
        /// Null unless set. It holds semicolon-separated folders relative to BaseDirectory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object og(object e) { return ((AppDomainSetup)e).PrivateBinPath; }

        /// <summary>
        /// Returns null for a name that has no stored data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ma(object e, object n) { return ((AppDomain)e).GetData((string)n); }

        /// <summary>
        /// Returns full paths. A pattern with a three-character extension such as "*.dll" also
        /// matches longer extensions that start with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object mb(object e, object n) { return Directory.GetFiles((string)e, (string)n); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ld() { return LicenseManager.CurrentContext; }
        /// <summary>
        /// Unlike ns, this reads the mode of the LicenseManager's current context, not of a
        /// passed-in one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LicenseUsageMode le() { return LicenseManager.UsageMode; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void oh(object e) { IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.OBBDPJKGDEDAIINHJPIKDPECKCACBELPPJLA((byte[])e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object lf() { return Process.GetCurrentProcess(); }
        /// <summary>
        /// IntPtr.Zero while the process has no visible main window, e.g. before the first form is
        /// shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr oi(object e) { return ((Process)e).MainWindowHandle; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void oj(object e) { ShowMessage((string)e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI ok(object e) { return ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ ol(object e) { return ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void mg(object e, bool n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).DKGBLFHBADBKJEBAPIEMEFGBGJDBOKIOMJLO(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void mh(object e, bool n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).GKCJKLAJIGAAJEGNLPBAPAAPHHNAPACGCCMF(n); }
        /// <summary>
        /// pc through pj each set one value on a DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC instance and
        /// pass the argument through unchanged, with no check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pc(object e, int n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).Executions = n; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pd(object e, int n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).HNEGNGKHNOLGMJAGHJANHCFHOIHEGIKGEBKK(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void mi(object e, bool n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).MJJHJACLPBMCJGOHBFEEDNPPJJHJJPKONDFP(n); }
        /// <summary>
        /// The DateTime is passed with its Kind unchanged, so a local and a UTC expiry are stored
        /// differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void je(object e, DateTime n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).ExpirationDate = n; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void mj(object e, bool n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).KEHFNKKOLAHCKNEFMBODDNHACJBGGHABAOPD(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pe(object e, int n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).ExpirationDays = n; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pf(object e, int n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).MHCPOAMCIFFCNCIIMAGEILGBLCAJMKLGGNJM(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void mk(object e, bool n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).BAMFFFOBACJGILIOKHDLPKOJNHNFHGPILHDJ(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pg(object e, int n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).GlobalTime = n; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ph(object e, int n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).JCAGPLFGKDPLCGIHGMAPBFJFLCNHJLHLNEFG(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ml(object e, bool n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).NLMHDGPHGDFENPLKEMJAONOKBIAAGCPCCKOA(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pi(object e, int n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).Instances = n; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void mm(object e, bool n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).BDBIKPOLIJMEEMFDDMIOJHBOGAAMGFELEBLC(n); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void pj(object e, int n) { ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)e).Runtime = n; }
    }
}
