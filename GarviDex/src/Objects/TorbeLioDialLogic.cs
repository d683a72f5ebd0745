using System;
using ElleLia.Common;
using Tools.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// Profile of the phone numbers logic
    /// </summary>
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioDialLogic")]
    [Serializable]
    public class TorbeLioDialLogic
    {
        #region Fields

        /// <summary>
        /// Use country code?
        /// </summary>
        [DataSourceField(DBFieldName = "AddCountryCode", DirectoryFieldName = "AddCountryCode")]
        public bool AddCountryCode;

        /// <summary>
        /// Add city code with phone number?
        /// </summary>
        [DataSourceField(DBFieldName = "AddCountryCityCode", DirectoryFieldName = "AddCountryCityCode")]
        public bool AddCityCode;

        /// <summary>
        /// Suppress multiple phones numbers
        /// </summary>
        [DataSourceField(DBFieldName = "SuppressMultiplePhones", DirectoryFieldName = "SuppressMultiplePhones")]
        public bool SuppressMultiplePhones;

        /// <summary>
        /// A phone number digits
        /// </summary>
        [DataSourceField(DBFieldName = "ADigits", DirectoryFieldName = "ADigits")]
        public int ADigits;

        /// <summary>
        /// B phone number digits
        /// </summary>
        [DataSourceField(DBFieldName = "BDigits", DirectoryFieldName = "BDigits")]
        public int BDigits;

        /// <summary>
        /// City code
        /// </summary>
        [DataSourceField(DBFieldName = "CityCode", DirectoryFieldName = "CityCode")]
        public string CityCode;

        /// <summary>
        /// Country Code
        /// </summary>
        [DataSourceField(DBFieldName = "CountryCode", DirectoryFieldName = "CountryCode")]
        public string CountryCode;

        /// <summary>
        /// PrioritySearch
        /// </summary>
        [DataSourceField(DBFieldName = "PrioritySearch", DirectoryFieldName = "PrioritySearch")]
        public int PrioritySearch;

        #endregion

        /// <summary>
        /// Save params to registry
        /// </summary>
        public void SaveToRegistery()
        {
            WinRegistry.SetRegKey("SOFTWARE\\SpiRiT softphone\\OCS_SDK\\Profiles\\p0", "PrioritySearch", PrioritySearch.ToString());

            WinRegistry.SetRegKey(@"SOFTWARE\SpiRiT softphone\OCS_SDK\CURRENT-SETTINGS\_PREFERENCES\GENERAL", "SuppressMultiplePhoneNumbers", SuppressMultiplePhones ? "true" : "false");
        }
    }
}
