// The context of the licence-crypto helper: its lock, the key and vector of CryptoUtils' own
// cipher, and the password cipher of StringCipher. The licence runtime that Process hands protected
// data to is not part of this program, so Process verifies nothing and reads nothing out: every
// licence check that goes through it stays refused.
using System.Security.Cryptography;

namespace Licensing
{
	internal class CipherContext
	{
		internal static readonly object SyncRoot = new object();

		internal static byte[] Key
		{
			get { return CryptoUtils.ComputeDigest(); }
		}

		internal static byte[] IV
		{
			get { return CryptoUtils.ComputeDigest(); }
		}

		internal object Process(object owner, System.Type type, object state, bool verify, bool a, bool b, bool c,
			string name, string value, byte[] data, bool d, bool checkOnly, bool readOut)
		{
			CryptoUtils.DecryptedOutput = new byte[0];
			return null;
		}

		internal class PasswordCipher
		{
			private readonly string _password;

			public PasswordCipher(string password)
			{
				_password = password;
			}

			public byte[] Decrypt(byte[] data)
			{
				using (var derived = new Rfc2898DeriveBytes(_password, CryptoUtils.ComputeDigest()))
				using (var aes = new RijndaelManaged { Mode = CipherMode.CBC, Key = derived.GetBytes(32), IV = derived.GetBytes(16) })
				using (var decryptor = aes.CreateDecryptor())
				{
					return decryptor.TransformFinalBlock(data, 0, data.Length);
				}
			}
		}
	}
}
