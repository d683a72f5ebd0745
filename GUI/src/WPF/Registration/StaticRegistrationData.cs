/*
 * Holds the wizard's form values as static fields so every window of one wizard run reads and
 * writes the same data.
 */
using System;

namespace GUI.WPF.Registration
{
    public static class StaticRegistrationData
    {
        public static string EMail;

        public static string Password;

        public static string FullName;

        public static string Company;

        public static string Country;

        public static DateTime Birthday;

        public static string MobilePhone;

        public static bool Inform;

        public static string ErrorString;

        /// <summary>
        /// Resets the strings to empty and Birthday to the current time. Inform keeps its previous
        /// value.
        /// </summary>
        public static void Clear()
        {
            EMail = string.Empty;
            Password = string.Empty;
            FullName = string.Empty;
            Company = string.Empty;
            Country = string.Empty;
            MobilePhone = string.Empty;
            ErrorString = string.Empty;
            Birthday = DateTime.Now;
        }


    }
}
