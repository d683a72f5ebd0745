using System.ComponentModel;
using egkUGlTX0DmktRqHEE;

namespace GUI.WPF.Screenshot
{
	[LicenseProvider(typeof(eV2KpXFBxUd2YTmGSA))]
	internal partial class Sharder
	{
		public static byte[] g_VS;

		public static byte[] g_PS;

		public Sharder()
		{
			hy.SLV0fFIsptsZtjvFft17();
		}
	}
}
