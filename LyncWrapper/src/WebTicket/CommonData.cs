/*
 * Shared web-ticket helpers: a ten-hour token lifetime and UTF-8 Base64 encoding.
 */
using System;
using System.Text;

namespace LyncWrapper.WebTicket
{
	public static class CommonData
	{
		public static readonly TimeSpan RExpiration = new TimeSpan(10, 0, 0);

		public static string ConvertStringInToBase64(string unicodeStr)
		{
			// Null or empty input gives an empty string; "ab" gives "YWI=".
			if (string.IsNullOrEmpty(unicodeStr))
				return string.Empty;

			return Convert.ToBase64String(new UTF8Encoding().GetBytes(unicodeStr));
		}
	}
}
