using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Threading;
using System.Windows;
using System.Reflection;
using System.Management;


namespace Licensing
{
	[Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
	internal class CryptoUtils
	{
		internal static byte[] DecryptedOutput = new byte[0];

		public static bool Verify(byte[] d)
		{
			Monitor.Enter(CipherContext.SyncRoot);
			try
			{
				if (new CipherContext().Process(null, typeof(CryptoUtils).Module.ResolveType(33554494), null, true, false, false, false, "", "", d, false, true, false) != null)
				{
					return true;
				}
				return false;
			}
			finally
			{
				Monitor.Exit(CipherContext.SyncRoot);
			}
		}

		public static byte[] ReadProtectedData(byte[] d)
		{
			DecryptedOutput = new byte[0];
			Monitor.Enter(CipherContext.SyncRoot);
			try
			{
				new CipherContext().Process(null, typeof(CryptoUtils).Module.ResolveType(33554494), null, true, false, false, false, "", "", d, false, false, true);
			}
			finally
			{
				Monitor.Exit(CipherContext.SyncRoot);
			}
			return DecryptedOutput;
		}

		public static byte[] Encrypt(byte[] d)
		{
			byte[] e = d;
			byte[] b3 = e;
			RijndaelManaged oRijndaelManaged = new RijndaelManaged();
			oRijndaelManaged.Mode = CipherMode.CBC;
			ICryptoTransform oICryptoTransform = oRijndaelManaged.CreateEncryptor(CipherContext.Key, CipherContext.IV);
			MemoryStream oMemoryStream = new MemoryStream();
			CryptoStream oCryptoStream = new CryptoStream(oMemoryStream, oICryptoTransform, CryptoStreamMode.Write);
			oCryptoStream.Write(b3, 0, b3.Length);
			oCryptoStream.FlushFinalBlock();
			e = oMemoryStream.ToArray();
			oMemoryStream.Close();
			return e;
		}


		public static byte[] Decrypt(byte[] d)
		{
			try
			{
				byte[] e = d;
				RijndaelManaged oRijndaelManaged = new RijndaelManaged();
				oRijndaelManaged.Mode = CipherMode.CBC;
				ICryptoTransform oICryptoTransform = oRijndaelManaged.CreateDecryptor(CipherContext.Key, CipherContext.IV);
				MemoryStream oMemoryStream = new MemoryStream();
				CryptoStream oCryptoStream = new CryptoStream(oMemoryStream, oICryptoTransform, CryptoStreamMode.Write);
				oCryptoStream.Write(e, 0, e.Length);
				oCryptoStream.FlushFinalBlock();
				byte[] vResult = oMemoryStream.ToArray();
				oMemoryStream.Close();
				oCryptoStream.Close();
				return vResult;
			}
			catch
			{
			}
			return null;
		}

		public static byte[] ComputeDigest()
		{
			MD5 oMd5 = new MD5CryptoServiceProvider();
			byte[] asciiHash = oMd5.ComputeHash(GetKeyBytes());
			return asciiHash;
		}

		internal static byte[] GetKeyBytes()
		{
			return Encoding.Unicode.GetBytes("KEY_PHRASE_PLACEHOLDER");
		}
	}
}
