 using System.Collections.Generic;
using System.Windows;

using ElleLia.Common;
using System.Windows.Controls;

namespace ElleLia.Common
{
    public static class CountryPhoneCodesUtils
    {
        // call deserialze method from XML file in string format
        public static List<CountryPhoneCode> CountryPhoneCodeCollection = CountryPhoneCode.XmlToListSerialization(Properties.Resources.XMLCountryPhoneCode);
    }
}
