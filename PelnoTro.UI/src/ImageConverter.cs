using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using PelnoTro.Resources;
using NLog;
using ElleLia.Common;

namespace PelnoTro.UI
{
    public static class ImageConverter
    {
        #region External Members

        static ImageConverter()
        {
            RLogger = LogManager.GetCurrentClassLogger();
        }

        public static BitmapImage Convert(byte[] image)
        {
            try
            {
                using (var imageCopyStream = new MemoryStream(image))
                {
                    using (var waitingStream = new WrappingStream(imageCopyStream))
                    {
                        using (var bmp = new Bitmap(waitingStream))
                        {
                            return Convert(bmp);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                return null;
            }
        }

        public static BitmapImage ConvertToBmp(Bitmap bitmap)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var _stream = new WrappingStream(memoryStream))
                {
                    bitmap.Save(_stream, ImageFormat.Bmp);
                    _stream.Position = 0;

                    var img = new BitmapImage();
                    img.BeginInit();

                    img.StreamSource = _stream;
                    img.CacheOption = BitmapCacheOption.OnLoad;
                    img.EndInit();
                    img.Freeze();
                    return img;
                }
            }
        }

        public static BitmapImage Convert(Bitmap bitmap)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var stream = new WrappingStream(memoryStream))
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    stream.Position = 0;

                    var img = new BitmapImage();
                    img.BeginInit();

                    img.StreamSource = stream;
                    img.CacheOption = BitmapCacheOption.OnLoad;
                    img.EndInit();
                    img.Freeze();
                    return img;
                }
            }
        }

        public static BitmapImage Convert(Image image)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var stream = new WrappingStream(memoryStream))
                {
                    image.Save(stream, ImageFormat.Png);
                    stream.Position = 0;

                    var img = new BitmapImage();
                    img.BeginInit();

                    img.StreamSource = stream;
                    img.CacheOption = BitmapCacheOption.OnLoad;
                    img.EndInit();
                    img.Freeze();
                    return img;
                }
            }
        }

        public static Icon ConvertInIcon(Bitmap bitmap)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var stream = new WrappingStream(memoryStream))
                {
                    // An icon file: its header and one entry, then the image as PNG
                    var writer = new BinaryWriter(stream);
                    writer.Write(new byte[] { 0, 0, 1, 0, 1, 0, (byte)bitmap.Width, (byte)bitmap.Height, 0, 0, 1, 0, 32, 0, 0, 0, 0, 0, 22, 0, 0, 0 });
                    bitmap.Save(stream, ImageFormat.Png);
                    stream.Position = 14;
                    writer.Write((int)stream.Length - 22);
                    stream.Position = 0;

                    var icon = new Icon(stream);
                    return icon;
                }
            }
        }

        public static BitmapImage EmptyAvatar
        {
            get
            {
                if (_emptyAvatar == null)
                    _emptyAvatar = Convert(ResourceMap.Ravatar_with_background);

                return _emptyAvatar;
            }
        }

        public static BitmapImage EmptyAvatarWithOutBackground
        {
            get
            {
                if (_emptyAvatarWithOutBackground == null)
                    _emptyAvatarWithOutBackground = Convert(ResourceMap.RUserMale);

                return _emptyAvatarWithOutBackground;
            }
        }

        #endregion

        #region Private Members

        private static readonly Logger RLogger;
        private static BitmapImage _emptyAvatar;
        private static BitmapImage _emptyAvatarWithOutBackground;

        #endregion
    }
}
