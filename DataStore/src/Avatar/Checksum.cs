/*
 * Identifies avatar content by its SHA-256 hash, written as uppercase hex pairs joined by hyphens.
 * Null data gives an empty string, and images are hashed as their PNG encoding.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;

namespace DataStore.Avatar
{
	static class Checksum
	{
		internal static string CalculateChecksum(byte[] data)
		{
			if (data == null)
			{
				return string.Empty;
			}

			using (var hashAlg = new SHA256Managed())
			{
				var hashBytes = hashAlg.ComputeHash(data);
				var hash = BitConverter.ToString(hashBytes);
				return hash;
			}
		}

		internal static string CalculateChecksum(Image image)
		{
			return CalculateChecksum(AvatarConversion.GetAvatarByteArray(image));
		}
	}
}
