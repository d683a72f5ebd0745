/*
 * Names of contact fields, with two sets that list which fields a merge compares.
 */
using System.Collections.Generic;

namespace ElleLia.Common
{
    public static class MergeInformationFields
    {
        public static string RFirstName = "First_Name";
        public static string RLastName = "Last_Name";
        public static string RDisplayName = "Display_Name";
        public static string RCompany = "Company";
        public static string RDeparment = "Department";
        public static string ROffice = "Office";
        public static string RTitle = "Title";
        public static string RProfession = "Profession";
        public static string RHomeAddress = "Home_Address";
        public static string RBusinessAddress = "Business_Address";
        public static string ROtherAddress = "Other_Address";
        public static string RCountry = "Country";
        public static string RBirthDay = "BirthDay";
        public static string RAvatar = "Avatar";
        public static string Source = "Source";
        public static string Destination = "Destination";

        /// <summary>
        /// The collection initializer copies the current field values into the set, so later
        /// assignments to the public fields do not change it.
        /// </summary>
        public static readonly HashSet<string> MergeCheckFields = new HashSet<string>
        {
            RFirstName,
            RLastName,
            RDisplayName,
            RCompany,
            RDeparment,
            ROffice,
            RTitle,
            RProfession,
            RHomeAddress,
            RBusinessAddress,
            ROtherAddress,
            RCountry
        };

        /// <summary>
        /// The same fields as MergeCheckFields without RDisplayName. Order has no meaning in a
        /// HashSet.
        /// </summary>
        public static readonly HashSet<string> MergeCheckFieldsOnMove = new HashSet<string>
        {
            RCompany,
            RDeparment,
            ROffice,
            RTitle,
            RProfession,
            RHomeAddress,
            RBusinessAddress,
            ROtherAddress,
            RCountry,
            RFirstName,
            RLastName
        };
    }
}
