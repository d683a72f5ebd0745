using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Management;
using System.Reflection;

namespace Licensing
{
	[Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
	internal class StringCipher
	{
		

		public static byte[] DecryptWithPassword(string d, byte[] e)
		{
			CipherContext.PasswordCipher e1 = new CipherContext.PasswordCipher(d);
			return e1.Decrypt(e);
		}

	}
}
