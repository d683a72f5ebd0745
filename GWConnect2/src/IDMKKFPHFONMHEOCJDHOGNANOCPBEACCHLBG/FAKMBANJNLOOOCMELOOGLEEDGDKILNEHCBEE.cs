using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG
{
	[eVCI2vV1KZOBEEkkuX.euLidThjefmnbXJffn(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
	internal class FAKMBANJNLOOOCMELOOGLEEDGDKILNEHCBEE
	{
		public static byte[] NLPAOHADHANBAKAECNIPHKDOOFOFCGJAMHJI(string e, byte[] n)
		{
			egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ePh30f0gPaK3WuqM11 ePh30f0gDio = new egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA.ePh30f0gPaK3WuqM11(e);
			byte[] h2 = ePh30f0gDio.eshQAwgLJ3(n);
			return h2;
		}

		public FAKMBANJNLOOOCMELOOGLEEDGDKILNEHCBEE()
		{
			d.SLV0fFIsptsZtjvFft17();
		}

		static FAKMBANJNLOOOCMELOOGLEEDGDKILNEHCBEE()
		{
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555129)).Assembly.GetName().GetPublicKeyToken()), "") != "iMXEfrZ3Do3dOTFbUeBuvB20ArdMbEVaYNKfQUHfKqg=")
			{
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}
	}
}

internal class ProtectionData
{
	internal static Dictionary<string, int> Entries;

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 32)]
	private struct Block32
	{
		static Block32()
		{
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555131)).Assembly.GetName().GetPublicKeyToken()), "") != "Cm9AWshYaaM5967ou1sWMvcxK7N0aQaid3aKV52eHfo=")
			{
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}
	}

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16)]
	private struct Block16
	{
		static Block16()
		{
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555132)).Assembly.GetName().GetPublicKeyToken()), "") != "20/wcjrPBimSkLGzx8AyYQLnI+qXhEmKYJaqRA36HDU=")
			{
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}
	}

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 18)]
	private struct Block18
	{
		static Block18()
		{
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555133)).Assembly.GetName().GetPublicKeyToken()), "") != "hG4kJRJBqjEn3Fgedy5ubDENAEGumdd9rjU9nxXS6WY=")
			{
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}
	}

	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 15)]
	private struct Block15
	{
		static Block15()
		{
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(Type.GetTypeFromHandle(eB5H6EOjMBqW3SU7iM.eRUKE9oZtd5xlEE9Xg.e53w34m968awCm9P85taUZe(33555134)).Assembly.GetName().GetPublicKeyToken()), "") != "Ex3cQKqAbX3gCc1tEHit94utwM+SUYHimH4tTtmJleI=")
			{
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}
	}
}
