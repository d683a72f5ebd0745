/*
 * Decodes stored avatar bytes into an image that fits a 256×256 box, and encodes images back to
 * PNG bytes. GetAvatarImage decodes the bytes and sizes the result with GetScaledRectangle. It
 * redraws the image with GetResizedImage only when a side exceeds 256, then disposes the decoded
 * source; the caller owns the image that is returned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using NLog;
using ElleLia.Common;

namespace DataStore.Avatar
{
	public static class AvatarConversion
	{
		private const int RMaxAvatarWidth = 256;
		private const int RMaxAvatarHeight = 256;

		private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

		public static Image GetAvatarImage(byte[] avatar)
		{
			if (avatar == null)
			{
				return null;
			}

			using (var dbData = new MemoryStream(avatar))
			using (var guard = new WrappingStream(dbData))
			{
				Image img;
				try
				{
					img = Image.FromStream(guard);
				}
				catch (ArgumentException ex)
				{
					// Undecodable data is logged and returned as null; other exception types
					// propagate.
					RLogger.Log(LogLevel.Error, ex);
					return null;
				}

				var result = GetResizedImage(img, GetScaledRectangle(img));
				// An image within the limits comes back as the same object, so it is copied before
				// img is disposed. The copy also no longer depends on the stream, which
				// Image.FromStream needs kept open and which closes after this block.
				if (ReferenceEquals(result, img))
				{
					result = new Bitmap(img);
				}
				img.Dispose();

				return result;
			}
		}

		public static byte[] GetAvatarByteArray(Image img)
		{
			var avatarByteArray = new byte[0];
			using (var ms = new MemoryStream())
			{
				img.Save(ms, ImageFormat.Png);
				avatarByteArray = ms.ToArray();
			}

			return avatarByteArray;
		}

		private static Image GetResizedImage(Image img, Rectangle rect)
		{
			if (img.Height <= RMaxAvatarHeight && img.Width <= RMaxAvatarWidth)
			{
				return img;
			}

			var returnedBmap = new Bitmap(rect.Width, rect.Height);
			Graphics g = Graphics.FromImage(returnedBmap);
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			g.DrawImage(img, 0, 0, rect.Width, rect.Height);
			g.Dispose();
			try
			{
				return (Image) returnedBmap.Clone();
			}
			finally
			{
				returnedBmap.Dispose();
				returnedBmap = null;
				g = null;
			}
		}

		private static Rectangle GetScaledRectangle(Image img)
		{
			var limitImageRectangle = new Rectangle(0, 0, RMaxAvatarWidth, RMaxAvatarHeight);
			// An image smaller on both sides keeps its size and is centered, e.g. 100×50 sits at X
			// 78, Y 103.
			if (img.Width < limitImageRectangle.Width && img.Height < limitImageRectangle.Height)
			{
				return new Rectangle(
					limitImageRectangle.X + (limitImageRectangle.Width - img.Width)/2,
					limitImageRectangle.Y + (limitImageRectangle.Height - img.Height)/2,
					img.Width, img.Height);
			}

			int sourceWidth = img.Width;
			int sourceHeight = img.Height;
			float percent;
			float percentWidth = 0;
			float percentHeight = 0;
			percentWidth = ((float) limitImageRectangle.Width)/((float) sourceWidth);
			percentHeight = ((float) limitImageRectangle.Height)/((float) sourceHeight);
			// The smaller ratio keeps the aspect ratio while both sides fit. For 512×256 the
			// ratios are 0.5 and 1.0, so the result is 256×128, later centered at Y 64.
			percent = percentHeight < percentWidth ? percentHeight : percentWidth;
			var destWidth = (int) (sourceWidth*percent);
			var destHeight = (int) (sourceHeight*percent);
			// A 10000×1 image scales by 0.0256 to 256×0, so each side is clamped to at least 1
			// pixel.
			if (destWidth.Equals(0))
			{
				destWidth = 1;
			}
			if (destHeight.Equals(0))
			{
				destHeight = 1;
			}

			var resultRectangle = new Rectangle(limitImageRectangle.X, limitImageRectangle.Y, destWidth, destHeight);
			if (resultRectangle.Height < limitImageRectangle.Height)
			{
				resultRectangle.Y += Convert.ToInt32(((float) limitImageRectangle.Height - resultRectangle.Height)/2f);
			}
			if (resultRectangle.Width < limitImageRectangle.Width)
			{
				resultRectangle.X += Convert.ToInt32(((float) limitImageRectangle.Width - resultRectangle.Width)/2f);
			}

			return resultRectangle;
		}
	}
}
