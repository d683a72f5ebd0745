using System;
using System.IO.Compression;
using System.Reflection;

namespace Protection
{
	[Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    internal class KeyDecoder
	{
		static KeyDecoder()
		{
            if (IntegrityGuard.Check(Convert.ToBase64String(typeof(KeyDecoder).Assembly.GetName().GetPublicKeyToken()), "") != "+fQjjTra/V52MlANKpL8iv0r+gLKmmfCpQplaSpZ+pM=") while (true) IntegrityGuard.Halt();
		}

		public KeyDecoder()
		{
			RuntimeInit.Start();
		}

		public static byte[] Decrypt(string d, byte[] e)
		{
			CommonValues.CryptoData cryptoData = new CommonValues.CryptoData(d);
			return cryptoData.DecryptStream(e);
		}
	}
}
