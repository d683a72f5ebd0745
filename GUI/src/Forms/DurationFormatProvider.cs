/*
 * Formats numbers of seconds as clock-style durations when used as a custom format provider with
 * the "g" format. Other format strings fall back to the argument's own ToString.
 */
using System;

namespace GUI.Forms
{
    public class DurationFormatProvider : IFormatProvider, ICustomFormatter
    {
        public const string DurationFormat = "g";
        public object GetFormat(Type formatType)
        {
            // Composite formatting asks for an ICustomFormatter; returning this sends those calls
            // to Format.
            if (formatType != typeof(ICustomFormatter))
                return null;

            return this;
        }

        public static string GetDuration(string durationString)
        {
            long seconds;
            // If parsing fails, seconds stays 0, so unparsable text formats as "-".
            Int64.TryParse(durationString, out seconds);
            return GetDuration(seconds);
        }

        private static string GetDuration(long duration)
        {            
            string result;
            var resultTime = DateTime.MinValue.AddSeconds(duration);
            // 3725 gives "1:02:05", 125 gives "2:05", 7 gives "0:07". Hours are not wrapped at a
            // day, because they come from integer division.
            if (duration >= 3600)
                result = (duration / 3600) + ":" + resultTime.ToString(@"mm\:ss");
            else if (resultTime.Minute > 0)
                result = resultTime.ToString(@"m\:ss");
            else if (resultTime.Second > 0)
                result = string.Format("0:{0:d2}", resultTime.Second);
            else
                result = @"-";

            return result;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // Returning null lets the caller use default formatting when another provider is
            // passed or the argument is null.
            if (!Equals(formatProvider) || arg == null)
                return null;

            string result = DurationFormat.Equals(format) ? GetDuration(arg.ToString()) : arg.ToString();
            return result;
        }
    }
}
