using CommunicationProviders.Interfaces;
using GUI.Infrastructure;
using ElleLia.Common;

namespace GUI
{
    using System;

    /// <summary>
    /// Contains dialing rules for this helper( from profile)
    /// </summary>
    public class DialingRules
    {
        /// <summary>
        /// Country code digits in a complete phone number
        /// </summary>
        private int aDigits;

        /// <summary>
        /// City code digist in a complete phone number
        /// </summary>
        private int bDigits;

        /// <summary>
        /// True if we don't change phone number( from the profile)
        /// </summary>
        private bool dontChange;

        /// <summary>
        /// Constructor for Dial Rules
        /// </summary>
        public DialingRules()
        {
           
            this.aDigits = GwtalkProfile.Instance.Profile.DialLogic.ADigits;
            this.bDigits = GwtalkProfile.Instance.Profile.DialLogic.BDigits;
            
        }

        /// <summary>
        /// Applies dialing rules depending on the profile
        /// </summary>
        /// <param name="phoneNumber">
        /// phone number without changes
        /// </param>
        /// <returns>
        /// phone number with needed changes
        /// </returns>
        public string ApplyDialingRules(string phoneNumber)
        {
            this.dontChange = false;
            string adress = phoneNumber;
            if (adress.Length > 0)
            {
                //Get correct adress
                adress = ContactUtility.GetAdressWithoutIllegalSymbols(adress);
                //Remove + from the number
                adress = ReplacePlusOnTheDoubleZero(adress);
                //Check correct integer format of the number
                CheckCorrectPhoneNumber(adress);

                //check is we entered correct mobile phonenumber
                if (GwtalkProfile.Instance.Profile.DialLogic.AddCountryCode && GwtalkProfile.Instance.Profile.DialLogic.AddCityCode)
                {
                    foreach (CountryPhoneCode countryPhoneCode in CountryPhoneCodesUtils.CountryPhoneCodeCollection)
                    {
                        if (!string.IsNullOrEmpty(countryPhoneCode.PhoneCode) && adress.StartsWith(countryPhoneCode.PhoneCode))
                        {
                            dontChange = true;
                            break;
                        }
                    }
                }
            }

            if (!dontChange)
            {
                if (adress.Length < this.bDigits && GwtalkProfile.Instance.Profile.DialLogic.AddCityCode)
                {
                    adress = GwtalkProfile.Instance.Profile.DialLogic.CityCode + adress;
                }

                if (adress.StartsWith(@"0") && !adress.StartsWith(@"00") && GwtalkProfile.Instance.Profile.DialLogic.AddCountryCode && GwtalkProfile.Instance.Profile.DialLogic.AddCityCode)
                {
                    adress = adress.Substring(1);
                }

                if (adress.Length < this.aDigits && GwtalkProfile.Instance.Profile.DialLogic.AddCountryCode)
                {
                    adress = GwtalkProfile.Instance.Profile.DialLogic.CountryCode + adress;
                }
            }
          
            return adress;
        }

        /// <summary>
        /// Check is we enetered correct phone numer
        /// </summary>
        /// <param name="dialAddress">entered dial address</param>
        private void CheckCorrectPhoneNumber(string dialAddress)
        {
            if (!long.TryParse(dialAddress, out var dialAddressInt))
            {
                this.dontChange = true;
            }
        }

        /// <summary>
        /// Replace the plus symbol on double zero
        /// </summary>
        /// <param name="dialAddress">
        /// dial address without modificatins
        /// </param>
        /// <returns>
        /// dial address with modifications
        /// </returns>
        private static string ReplacePlusOnTheDoubleZero(string dialAddress)
        {
            if (dialAddress.StartsWith(@"+"))
            {
                dialAddress = dialAddress.Substring(1);
                dialAddress = @"00" + dialAddress;
            }

            return dialAddress;
        }
    }
}
