using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG
{
	[eVCI2vV1KZOBEEkkuX.euLidThjefmnbXJffn(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
	internal class EIDPLHCOAMKPFKEHMEIBLNPAEAEONLONFLNE
	{
		internal static byte[] EGINNPKEDGOCHBFLJOPAMHFKBNNPKAPMMIML;

		public static bool HIDCMICPANADEPCJEFBAAABDOHONDHBNFOMK(byte[] e)
		{
			object obj = egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ejTOOSQJ80;
			bool result;
			lock (obj)
			{
				result = (new egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(null, typeof(EIDPLHCOAMKPFKEHMEIBLNPAEAEONLONFLNE), null, true, false, false, false, "", "", e, false, true, false) != null);
			}
			return result;
		}

		public static byte[] EAAKAMLLIDDNHHABGFNINBKMMKHBKIFMLNIP(byte[] e)
		{
			EIDPLHCOAMKPFKEHMEIBLNPAEAEONLONFLNE.EGINNPKEDGOCHBFLJOPAMHFKBNNPKAPMMIML = new byte[0];
			object obj = egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ejTOOSQJ80;
			lock (obj)
			{
				new egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(null, typeof(EIDPLHCOAMKPFKEHMEIBLNPAEAEONLONFLNE), null, true, false, false, false, "", "", e, false, false, true);
			}
			return EIDPLHCOAMKPFKEHMEIBLNPAEAEONLONFLNE.EGINNPKEDGOCHBFLJOPAMHFKBNNPKAPMMIML;
		}

		public static byte[] BPHHCOIENBCGMNBEHPHFBIEIDBGAGBPENBAJ(byte[] e)
		{
			byte[] array = e;
			byte[] array2 = array;
			RijndaelManaged rijndaelManaged = new RijndaelManaged();
			rijndaelManaged.Mode = CipherMode.CBC;
			ICryptoTransform transform = rijndaelManaged.CreateEncryptor(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ea4OgQqEqa, egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.eJoO6Dx5Uu);
			MemoryStream memoryStream = new MemoryStream();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
			cryptoStream.Write(array2, 0, array2.Length);
			cryptoStream.FlushFinalBlock();
			array = memoryStream.ToArray();
			memoryStream.Close();
			return array;
		}

		public static byte[] GMFLPMNNCHDNFFHFIKPJIHCEJPIDFPJBGFIH(byte[] e)
		{
			byte[] result;
			try
			{
				byte[] array = e;
				byte[] array2 = array;
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				rijndaelManaged.Mode = CipherMode.CBC;
				ICryptoTransform transform = rijndaelManaged.CreateDecryptor(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ea4OgQqEqa, egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.eJoO6Dx5Uu);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
				cryptoStream.Write(array2, 0, array2.Length);
				cryptoStream.FlushFinalBlock();
				byte[] array3 = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				result = array3;
			}
			catch
			{
				result = null;
			}
			return result;
		}

		public static byte[] FIIAONLOAGDFACJEDOEOOKBBBEHCELOIKOIA()
		{
			MD5 md = new MD5CryptoServiceProvider();
			return md.ComputeHash(EIDPLHCOAMKPFKEHMEIBLNPAEAEONLONFLNE.LOCHGJJGFPOMFGKILNNMMDHNEPCJKKKFIOAD());
		}

		internal static byte[] LOCHGJJGFPOMFGKILNNMMDHNEPCJKKKFIOAD()
		{
			return Encoding.Unicode.GetBytes(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(33082));
		}

		public EIDPLHCOAMKPFKEHMEIBLNPAEAEONLONFLNE()
		{
			d.SLV0fFIsptsZtjvFft17();
		}

		static EIDPLHCOAMKPFKEHMEIBLNPAEAEONLONFLNE()
		{
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555128)).Assembly.GetName().GetPublicKeyToken()), "") != "QoMBRtjEPt0uLPw6w4nILimBR0jAHQUHfjAVNWraG0Q=")
			{
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
			d.SLV0fFIsptsZtjvFft17();
			EIDPLHCOAMKPFKEHMEIBLNPAEAEONLONFLNE.EGINNPKEDGOCHBFLJOPAMHFKBNNPKAPMMIML = new byte[0];
		}
	}
}
