/*
 * The strongly typed resources the ribbon and the form regions read. No image of the add-in came
 * with the source, so every accessor hands out a new blank 16x16 placeholder.
 */
using System.Drawing;

namespace OutlookIntegrationAddIn.Properties
{
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap icon => Blank();
        internal static Bitmap ImHistory => Blank();
        internal static Bitmap SmsHistory => Blank();
        internal static Bitmap sip_mis => Blank();
        internal static Bitmap sip_o => Blank();
        internal static Bitmap skype_mis => Blank();
        internal static Bitmap skype_o => Blank();
        internal static Bitmap skype_rec => Blank();
    }
}
