/*
 * Raises TimeZoneChanged when a system time change also changes the local UTC offset. The static
 * constructor records the starting offset and subscribes to SystemEvents.TimeChanged the first
 * time the class is used.
 */
using System;
using System.Globalization;
using Microsoft.Win32;

namespace ElleLia.Common
{
    public static class TimeZoneChecker
    {
        /// <summary>
        /// Starts with an empty handler, so raising the event never needs a null check.
        /// </summary>
        public static event EventHandler TimeZoneChanged = (param0, param1) => { };

        static TimeZoneChecker()
        {
            SystemEvents.TimeChanged += SystemTimeChanged;
            _previousOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
        }

        private static void SystemTimeChanged(object sender, EventArgs e)
        {
            // Cached time zone data is cleared first so that the offset read next reflects the new
            // setting.
            TimeZoneInfo.ClearCachedData();
            CultureInfo.CurrentCulture.ClearCachedData();
            var offset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            // A clock adjustment that leaves the offset unchanged raises no event. A move from
            // UTC+1 to UTC+2 raises the event once and stores the new offset.
            if (offset != _previousOffset)
            {
                _previousOffset = offset;
                TimeZoneChanged(null, new EventArgs());
            }
        }

        private static TimeSpan _previousOffset;
    }
}
