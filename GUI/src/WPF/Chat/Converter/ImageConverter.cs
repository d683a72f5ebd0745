/*
 * One-way binding converter that turns a string path or URI into a 16 by 16 Image control. A null
 * value yields null, and converting back throws NotSupportedException.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace GUI.WPF.Chat.Converter
{
    public class ImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            // The cast requires a string, so any other non-null value type throws
            // InvalidCastException.
            var image = new Image
            {
                Source = new BitmapImage(new Uri((string)value, UriKind.RelativeOrAbsolute)),
                Width = 16,
                Height = 16
            };
            return image;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
