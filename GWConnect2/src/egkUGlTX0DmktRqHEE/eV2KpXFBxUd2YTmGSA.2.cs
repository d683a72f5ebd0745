/*
 * A LicenseProvider subclass whose static helpers each cast an object argument to a concrete type
 * and forward one call: setting values on a DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC instance,
 * clearing or filling a SortedList, looking up processes, comparing dates and driving
 * symmetric-encryption streams. Nested class eEPiCHvVtAyKXuYdP9 fills a set of static strings
 * once, and e9rQjEaTv34tjv67TN uses ten of them as the names in a record of dates, counters, a
 * flag and a text value. Reading a record decrypts Base64 text with Rijndael in CBC mode, splits
 * it on '|' into name/value pairs and assigns the matching fields. Writing does the reverse: it
 * builds the pair text in a private buffer, encrypts it and returns Base64. Both nested static
 * constructors first compare a value derived from the assembly's public key token with a fixed
 * string, and loop forever on a mismatch, so neither type becomes usable unless that check passes.
 */
using System;
using System.ComponentModel;
using System.Management;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security;
using System.Diagnostics;
namespace egkUGlTX0DmktRqHEE
{
	internal partial class eV2KpXFBxUd2YTmGSA : LicenseProvider
	{
		/// <summary>
		/// NoInlining, repeated on most helpers here, keeps each one as a real call that the JIT
		/// does not merge into its callers. The result is boxed as object, and a target of another
		/// type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object om(object target)
		{
			return ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).IAFKNCCNCOOMJGCGKIDABCADOFNCJMCBOOFO();
		}

		/// <summary>
		/// The cast is unchecked, so anything other than a SortedList throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void oo(object list)
		{
			((SortedList)list).Clear();
		}

		/// <summary>
		/// SortedList.Add throws ArgumentException when the key already exists and
		/// ArgumentNullException for a null key, so callers that reuse a list must clear it first
		/// or use unique keys.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ps(object list, object key, object value)
		{
			((SortedList)list).Add(key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mn(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).OPAHEKEDFIELMJAJDCGHDPDBBBAIHHHJCOME(value);
		}

		/// <summary>
		/// The value is cast to string, so a null value passes through as null, while a non-string
		/// value throws before the setter runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mc(object target, object value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).LicenseServer = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mo(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).FloatingLicense = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void md(object target, object value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).IIMKLNBDCBDPHINEKKGCGLLGACIOAFOMOGFJ((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void me(object target, object value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).HardwareID = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mp(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).JDMPHFLBPMFMNHMJDLCKNNOIKHHBPLPBIKPG(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mq(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).EAOFMKLMLECHLIFAMKGDNANDHFHKMIBGEGCH(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mr(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).AEDOPHHEGHDLAMKGDGBIKMLJFGJOBFOHCDGD(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ms(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).IFHLCLNGGPGCLLAANKAKPAKGCHEPEFGHPAAF(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mt(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).DKCODEOJEIDEBNGFMDIMGAACGOAIJIFIFHLC(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mu(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).OCDJHILDDIEKGINHDBPBKILADGOHOEKAIJPD(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mv(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).PHPDLJDDNDMINHPEOKJFCKMAKELNOGBOCGIK(value);
		}

		/// <summary>
		/// This is the only forwarder here that passes an int rather than a bool or a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void pk(object target, int value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).DNHMFEHCIDOEHGJDFJDJEELFGCMKGOOCCGGG(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mw(object target, bool value)
		{
			((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)target).HIBFBOLFGBLADCFFEMGAEOFLEJIILFJIFDCL(value);
		}

		/// <summary>
		/// Each helper from here to ou calls one parameterless method on an instance of a different
		/// nested type of this class; passing an instance of the wrong nested type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void oq(object target)
		{
			((eV2KpXFBxUd2YTmGSA.egpCv5CVyAhTy6YrkN)target).e6ep4xv4js();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void os(object target)
		{
			((eV2KpXFBxUd2YTmGSA.eVugQXHDYIJyeCJY3y)target).eFwpe8NnRg();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ot(object target)
		{
			((eV2KpXFBxUd2YTmGSA.eERc89W6f9m4sbdWVc)target).enip076rWb();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ou(object target)
		{
			((eV2KpXFBxUd2YTmGSA.eHRTVYjGCVRGLpb6G0)target).exupLPk6xq();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ov(object process)
		{
			// ProcessName is the executable name without its extension.
			return ((Process)process).ProcessName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ow(object processName)
		{
			// Returns a Process[] boxed as object, and the array is empty rather than null when no
			// process has that name; callers must cast it back.
			return Process.GetProcessesByName((string)processName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int je(int value)
		{
			// Math.Abs throws OverflowException for int.MinValue, because its positive counterpart
			// does not fit in an int.
			return Math.Abs(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int qb(DateTime first, DateTime second)
		{
			// Returns a negative, zero or positive number; the comparison uses ticks alone and
			// ignores DateTimeKind.
			return DateTime.Compare(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool qc(DateTime first, DateTime second)
		{
			// The test is inclusive, so two equal dates give true.
			return first >= second;
		}

		/// <summary>
		/// This and kq, kp and kr each return a fixed constant and read no state.
		/// </summary>
		internal static bool ko()
		{
			return true;
		}

		internal static bool kq()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void px(object algorithm, CipherMode mode)
		{
			((SymmetricAlgorithm)algorithm).Mode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object pt(object algorithm, object key, object iv)
		{
			// The key and IV must have sizes the algorithm accepts; otherwise CreateEncryptor
			// throws.
			return ((SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object lg()
		{
			// Encoding.Unicode is UTF-16 little-endian, the same encoding the record reader and
			// writer below use for their plain text.
			return Encoding.Unicode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object mf(object encoding, object text)
		{
			return ((Encoding)encoding).GetBytes((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void pw(object stream, object buffer, int offset, int count)
		{
			((Stream)stream).Write((byte[])buffer, offset, count);
		}

		/// <summary>
		/// FlushFinalBlock pads and writes the last block, so it must run once, after every Write
		/// and before the underlying MemoryStream is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ox(object stream)
		{
			((CryptoStream)stream).FlushFinalBlock();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object oy(object stream)
		{
			// MemoryStream.ToArray copies the written bytes and still works after the stream is
			// closed.
			return ((MemoryStream)stream).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void oz(object stream)
		{
			((Stream)stream).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object pa(object bytes)
		{
			// Pairs with a byte array taken from oy to turn ciphertext into text.
			return Convert.ToBase64String((byte[])bytes);
		}

		internal static bool kp()
		{
			return true;
		}

		internal static bool kr()
		{
			return false;
		}

		/// <summary>
		/// Holds the strings used as field names and markers. The static constructor assigns all of
		/// them once, before the first access to any field of this class.
		/// </summary>
		internal class eEPiCHvVtAyKXuYdP9
		{
			internal static string e6dOvh3eGo;

			internal static string eSdOSwHB3x;

			internal static string e4oOcTIok0;

			internal static string ed5OYH9qKd;

			internal static string emAOsaw5wO;

			internal static string es3OW10BBK;

			internal static string eTAO4m0BCh;

			internal static string eC6ObLoKLR;

			internal static string enPOAJrqCK;

			internal static string eJJOlqjjjc;

			internal static string emrOJqOZcF;

			internal static string eWoOG7cBNT;

			internal static string egIOjXxTFb;

			internal static string esLOUwbGaB;

			internal static string eIdOnYQVeK;

			internal static string e28OC9hpyZ;

			internal static string e71OMW2CJ0;

			internal static string ePhOoXEyvt;

			internal static string eVcOEitZlW;

			internal static string eTHOzK8uXJ;

			internal static string ev3h1O78Gm;

			internal static string eeNhZruOAT;

			internal static string e2OhO6h3TJ;

			internal static string egWhhXvps9;

			internal static string eFXhQHHm8h;

			internal static string eFdhpuMAON;

			internal static string e5ShmcAqAQ;

			internal static string eXCh27dxxu;

			internal static string eRGhBydXaK;

			internal static string eJuhDQO2nX;

			internal static string esrhrHxqJO;

			internal static string eLWh8mCfQS;

			internal static string edIhPUCGQg;

			internal static string eGahaNlR0v;

			internal static string e9OhxCY67w;

			internal static string efvhgSoOPK;

			internal static string ejNh6kUXKi;

			/// <summary>
			/// Each instance constructor in this file makes this call before doing anything else.
			/// </summary>
			public eEPiCHvVtAyKXuYdP9()
			{
				d.SLV0fFIsptsZtjvFft17();
			}

			static eEPiCHvVtAyKXuYdP9()
			{
				// The public key token is Base64-encoded, passed through eCJXyQmvT with an empty
				// second argument and compared exactly with a fixed string. On a mismatch the loop
				// never exits, so type initialization never finishes and every thread that touches
				// this class blocks.
				if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(typeof(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9).Assembly.GetName().GetPublicKeyToken()), "") != "unJdK2enHV6bA6Ympzz4fFuo9fG4YMa9eXF6ApYYP1E=")
				{
					while (true)
					{
						eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
					}
				}
				// Each field then receives its text from eRBOVaylL by integer index. The indices
				// are fixed, so changing one changes which text the record code matches.
				d.SLV0fFIsptsZtjvFft17();
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e6dOvh3eGo = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23740);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eSdOSwHB3x = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23786);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e4oOcTIok0 = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23802);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.ed5OYH9qKd = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23852);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.emAOsaw5wO = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23892);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.es3OW10BBK = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23924);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eTAO4m0BCh = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23962);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eC6ObLoKLR = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24004);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.enPOAJrqCK = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24046);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eJJOlqjjjc = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24084);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.emrOJqOZcF = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24122);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eWoOG7cBNT = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24168);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.egIOjXxTFb = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24202);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.esLOUwbGaB = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24264);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eIdOnYQVeK = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24296);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e28OC9hpyZ = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24322);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e71OMW2CJ0 = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24352);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.ePhOoXEyvt = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24376);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eVcOEitZlW = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24414);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eTHOzK8uXJ = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24446);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.ev3h1O78Gm = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24488);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eeNhZruOAT = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24524);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e2OhO6h3TJ = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24562);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.egWhhXvps9 = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24596);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eFXhQHHm8h = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24632);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eFdhpuMAON = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24660);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e5ShmcAqAQ = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24666);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eXCh27dxxu = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24672);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eRGhBydXaK = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24678);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eJuhDQO2nX = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24684);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.esrhrHxqJO = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24690);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eLWh8mCfQS = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24696);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.edIhPUCGQg = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24702);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eGahaNlR0v = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24708);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e9OhxCY67w = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24714);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.efvhgSoOPK = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24720);
				eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.ejNh6kUXKi = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24728);
			}
		}

		/// <summary>
		/// A record of dates, counters, a flag and a text value that can be loaded from, or written
		/// to, an encrypted Base64 string. A loaded string overwrites only the fields named in it,
		/// and the constructor's defaults fill the rest.
		/// </summary>
		internal class e9rQjEaTv34tjv67TN
		{
			/// <summary>
			/// This date and enSh04I2CZ default to today's local date with the time at midnight.
			/// </summary>
			internal DateTime e1ph7d6a1f;

			internal DateTime enSh04I2CZ;

			/// <summary>
			/// Defaults to the first day of 1700 until a record supplies a value.
			/// </summary>
			internal DateTime eHJhugOdqw;

			internal int eOphNnPeyr;

			internal int eMOh3Afk1a;

			/// <summary>
			/// Defaults to 1, while the other int counters default to 0.
			/// </summary>
			internal int ecUhFwjC9i;

			/// <summary>
			/// The only ulong value, parsed with Convert.ToUInt64, so negative text cannot be
			/// stored.
			/// </summary>
			internal ulong e8dhfkEDAc;

			internal int eM1hK8NpeA;

			internal string elJhqXvfbD;

			/// <summary>
			/// Defaults to true; e0fheiys5S sets it on load.
			/// </summary>
			internal bool eedhyQRW2Z;

			/// <summary>
			/// Working text for the writer. It ends up holding the final Base64 output, not the
			/// pair text.
			/// </summary>
			private string buffer;

			public e9rQjEaTv34tjv67TN()
			{
				d.SLV0fFIsptsZtjvFft17();
				// Year, month and day are read from three separate calls to DateTime.Now, so a
				// call made exactly at midnight can mix two days.
				e1ph7d6a1f = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				enSh04I2CZ = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				eHJhugOdqw = new DateTime(1700, 1, 1);
				ecUhFwjC9i = 1;
				elJhqXvfbD = "";
				eedhyQRW2Z = true;
				buffer = "";
			}

			/// <summary>
			/// Decrypts the data with the given key and IV, then loads fields from the name/value
			/// pairs. Only errors while parsing values inside the try return false. Bad Base64 or a
			/// wrong key or padding throws from the lines before it. Fields assigned before a
			/// failing pair keep their new values.
			/// </summary>
			internal bool elQhd3UU1M(string data, byte[] key, byte[] iv)
			{
				byte[] cipherBytes = Convert.FromBase64String(data);
				RijndaelManaged rijndael = new RijndaelManaged();
				rijndael.Mode = CipherMode.CBC;
				ICryptoTransform decryptor = rijndael.CreateDecryptor(key, iv);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, decryptor, CryptoStreamMode.Write);
				cryptoStream.Write(cipherBytes, 0, cipherBytes.Length);
				cryptoStream.FlushFinalBlock();
				byte[] plainBytes = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				// The parameter is reused to hold the decrypted text, which is decoded as UTF-16
				// to match the writer.
				data = Encoding.Unicode.GetString(plainBytes, 0, plainBytes.Length);
				try
				{
					string[] parts = data.Split(new char[] { '|' });
					// Only whole pairs are read. For example, "A|1|B|2|C" splits into 5 parts, the
					// loop runs 2 times, and "C" is ignored. Unknown names are skipped, and a
					// repeated name lets its last value win.
					for (int i = 0; i < parts.Length / 2; i++)
					{
						// The == comparison is ordinal and case-sensitive, so a name must match
						// the fetched text exactly.
						if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eFdhpuMAON)
						{
							eOphNnPeyr = efAhwpWlO7(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e5ShmcAqAQ)
						{
							eMOh3Afk1a = efAhwpWlO7(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eXCh27dxxu)
						{
							ecUhFwjC9i = efAhwpWlO7(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eRGhBydXaK)
						{
							eM1hK8NpeA = efAhwpWlO7(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eJuhDQO2nX)
						{
							e8dhfkEDAc = eDdhVnMdmT(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.esrhrHxqJO)
						{
							e1ph7d6a1f = eyUhIocTkX(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eLWh8mCfQS)
						{
							enSh04I2CZ = eyUhIocTkX(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eGahaNlR0v)
						{
							eHJhugOdqw = eyUhIocTkX(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e9OhxCY67w)
						{
							eedhyQRW2Z = e0fheiys5S(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.edIhPUCGQg)
						{
							// The text is stored as it is, with no parsing, so it cannot fail.
							elJhqXvfbD = parts[i * 2 + 1];
						}
					}
				}
				catch
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Returns true only when the text equals one fetched string exactly. Any other text,
			/// including null, gives false.
			/// </summary>
			internal bool e0fheiys5S(string text)
			{
				if (text == eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24734))
				{
					return true;
				}
				return false;
			}

			internal int efAhwpWlO7(string text)
			{
				// Convert.ToInt32 returns 0 for null, and throws FormatException for non-numeric
				// text and OverflowException for values out of range; the reader's catch turns
				// either throw into false.
				return Convert.ToInt32(text);
			}

			internal ulong eDdhVnMdmT(string text)
			{
				// Same behaviour as efAhwpWlO7, but for ulong, so text with a minus sign throws
				// OverflowException.
				return Convert.ToUInt64(text);
			}

			/// <summary>
			/// The text is read at fixed positions: characters 0 to 3 are the year, 4 and 5 the
			/// month, and 6 and 7 the day. Any characters after these are ignored. Text shorter
			/// than eight characters, or digits that do not form a valid date, throws
			/// ArgumentOutOfRangeException.
			/// </summary>
			internal DateTime eyUhIocTkX(string text)
			{
				string year = text.Substring(0, 4);
				string month = text.Substring(4, 2);
				string day = text.Substring(6, 2);
				return new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
			}

			/// <summary>
			/// Rebuilds the pair text with the same ten names the reader matches, encrypts it with
			/// the given key and IV, and returns Base64. The reader splits on '|', so a round trip
			/// holds only when the separators added by eVCh5af70O and eGfhRnhlDF split into the
			/// same pairs. A '|' inside elJhqXvfbD would shift the pairs on reading.
			/// </summary>
			internal string e2RhXPIW3b(byte[] key, byte[] iv)
			{
				// The buffer must be cleared here, because eVCh5af70O checks its length to decide
				// whether to add a separator, and leftover text would otherwise start the output.
				buffer = "";
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eFdhpuMAON);
				eGfhRnhlDF(eOphNnPeyr);
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e5ShmcAqAQ);
				eGfhRnhlDF(eMOh3Afk1a);
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eXCh27dxxu);
				eGfhRnhlDF(ecUhFwjC9i);
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eRGhBydXaK);
				eGfhRnhlDF(eM1hK8NpeA);
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eJuhDQO2nX);
				eGfhRnhlDF(e8dhfkEDAc);
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.esrhrHxqJO);
				eGfhRnhlDF(e1ph7d6a1f);
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eLWh8mCfQS);
				eGfhRnhlDF(enSh04I2CZ);
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eGahaNlR0v);
				eGfhRnhlDF(eHJhugOdqw);
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e9OhxCY67w);
				eGfhRnhlDF(eedhyQRW2Z);
				eVCh5af70O(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.edIhPUCGQg);
				eGfhRnhlDF(elJhqXvfbD);
				// The plain text is encoded as UTF-16 so that elQhd3UU1M decodes it with the same
				// encoding.
				byte[] plainBytes = Encoding.Unicode.GetBytes(buffer);
				RijndaelManaged rijndael = new RijndaelManaged();
				rijndael.Mode = CipherMode.CBC;
				ICryptoTransform encryptor = rijndael.CreateEncryptor(key, iv);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, encryptor, CryptoStreamMode.Write);
				cryptoStream.Write(plainBytes, 0, plainBytes.Length);
				cryptoStream.FlushFinalBlock();
				byte[] cipherBytes = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				// The buffer is overwritten with the ciphertext, so after this call it no longer
				// holds the pair text.
				buffer = Convert.ToBase64String(cipherBytes);
				return buffer;
			}

			/// <summary>
			/// Adds a separator only when the buffer already has text, so the first name has none
			/// in front of it.
			/// </summary>
			internal void eVCh5af70O(string name)
			{
				if (buffer.Length > 0)
				{
					buffer += eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24740);
				}
				buffer += name;
			}

			/// <summary>
			/// Always adds the value separator, then formats the value by its runtime type. Only an
			/// exact int, DateTime, ulong, string or bool is accepted; a boxed long or short
			/// reaches the throw.
			/// </summary>
			internal void eGfhRnhlDF(object value)
			{
				buffer += eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24746);
				if (value is int)
				{
					buffer += ((int)value).ToString();
				}
				else if (value is DateTime)
				{
					// Year, month and day are each formatted with a fetched format string and
					// joined. The reader takes widths of 4, 2 and 2, so the formats must produce
					// exactly those widths.
					buffer = buffer + ((DateTime)value).Year.ToString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24752)) + ((DateTime)value).Month.ToString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24760)) + ((DateTime)value).Day.ToString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24768));
				}
				else if (value is ulong)
				{
					buffer += ((ulong)value).ToString();
				}
				else if (value is string)
				{
					buffer += value.ToString();
				}
				else
				{
					if (!(value is bool))
					{
						// Any other type, including null, throws here, and nothing further is
						// added to the buffer for it.
						throw new Exception(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24788));
					}
					if ((bool)value)
					{
						// A bool is written as one of two fetched texts. On reading, only text
						// equal to the string e0fheiys5S compares against becomes true.
						buffer += eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24776);
						return;
					}
					buffer += eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(24782);
				}
			}

			/// <summary>
			/// Runs the same token check as eEPiCHvVtAyKXuYdP9 but against a different expected
			/// string. It runs on the first use of this type, including new, and does nothing else.
			/// </summary>
			static e9rQjEaTv34tjv67TN()
			{
				if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(typeof(eV2KpXFBxUd2YTmGSA.e9rQjEaTv34tjv67TN).Assembly.GetName().GetPublicKeyToken()), "") != "Km9kjJadtTTtqYz8C8UypcAQ+dttEJ7hoW09FV6ntcU=")
				{
					while (true)
					{
						eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
					}
				}
			}
		}
	}
}
