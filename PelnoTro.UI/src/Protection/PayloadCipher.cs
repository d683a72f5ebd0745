using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Protection
{
	[Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    internal class PayloadCipher
	{
		static PayloadCipher()
		{
            if (IntegrityGuard.Check(Convert.ToBase64String(typeof(PayloadCipher).Assembly.GetName().GetPublicKeyToken()), "") != "ek6foc6f69HDiMh/+h3sBHyL3UxXv1pK10G8cmH0Bfk=") while (true) IntegrityGuard.Halt();
            RuntimeInit.Start();
            Result = new byte[0];
		}

		public PayloadCipher()
		{
			RuntimeInit.Start();
		}

		internal static byte[] Result;

		public static bool Verify(byte[] d)
		{
            lock (CommonValues.SyncRoot)
            {
                if (new CommonValues().GetPropertyByTypeName(null, typeof(MailBox), null, true, false, false, false, "", "", d, false, true, false) != null)
                    return true;
                return false;
            }
		}

		public static byte[] Extract(byte[] d)
		{
			Result = new byte[0];
            lock (CommonValues.SyncRoot)
                new CommonValues().GetPropertyByTypeName(null, typeof(MailBox), null, true, false, false, false, "", "", d, false, false, true);

			return Result;
		}

        public static byte[] Encrypt(byte[] d)
        {
            byte[] o = d;
            byte[] org = o;
            RijndaelManaged RMCrypto = new RijndaelManaged();
            RMCrypto.Mode = CipherMode.CBC;
            ICryptoTransform cryptoTransform = RMCrypto.CreateEncryptor(CommonValues.IV, CommonValues.Key);
            MemoryStream ms = new MemoryStream();
            CryptoStream cStream = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Write);
            cStream.Write(org, 0, org.Length);
            cStream.FlushFinalBlock();
            o = ms.ToArray();
            ms.Close();
            return o;
        }

        public static byte[] Decrypt(byte[] d)
        {
            try
            {
                byte[] encryptedData = d;
                RijndaelManaged RMCrypto = new RijndaelManaged();
                RMCrypto.Mode = CipherMode.CBC;
                ICryptoTransform cryptoTransform = RMCrypto.CreateDecryptor(CommonValues.IV, CommonValues.Key);
                MemoryStream ms = new MemoryStream();
                CryptoStream cStream = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Write);
                cStream.Write(encryptedData, 0, encryptedData.Length);
                cStream.FlushFinalBlock();
                byte[] org = ms.ToArray();
                ms.Close();
                cStream.Close();
                return org;
            }
            catch
            {
                return null;
            }
        }

		public static byte[] ComputeKeyHash()
		{
			MD5 md5 = new MD5CryptoServiceProvider();
			byte[] hash = md5.ComputeHash(GetKeyBytes());
			return hash;
		}

		internal static byte[] GetKeyBytes() => Encoding.Unicode.GetBytes(IntegrityGuard.GetString(17504));
	}
}
