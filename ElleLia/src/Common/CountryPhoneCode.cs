/*
 * XML-serializable pair of country name and phone code, plus a static helper that turns an XML
 * string into a list of these entries.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Text;
using System.IO;

namespace ElleLia.Common
{
    [Serializable]
    [XmlRoot("CountryPhoneCode", Namespace = "", IsNullable = false)]
    public class CountryPhoneCode
    {

        // set region of XML file
        [XmlElement("CountryName")]
        public string CountryName
        {
            get;
            set;
        }

        [XmlElement("PhoneCode")]
        public string PhoneCode
        {
            get;
            set;
        }

        public CountryPhoneCode(string country, string code)
        {
            CountryName = country;
            PhoneCode = code;
        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create each item during
        /// deserialization.
        /// </summary>
        public CountryPhoneCode()
        {
        }

        // forming serialized object
        private static XmlSerializer _serializer;
        /// <summary>
        /// Created on first use and then reused. It is built for List&lt;CountryPhoneCode&gt;, so
        /// the input root must be the serializer's default list element.
        /// </summary>
        private static XmlSerializer Serializer
        {
            get
            {
                return _serializer ?? (_serializer = new XmlSerializer(typeof(List<CountryPhoneCode>)));
            }
        }

        /// <summary>
        /// Deserialization(List<CountryPhoneCode>)
        /// </summary>
        /// <param name="XmlString">XML in string format</param>
        /// <returns>deserialize list CountryPhoneCode object</returns>
        public static List<CountryPhoneCode> XmlToListSerialization(string XmlString)
        {
            var countriesList = new List<CountryPhoneCode>();

            try
            {
                // The string is encoded to UTF-8 bytes so the serializer can read it from a
                // stream.
                var bytes = Encoding.UTF8.GetBytes(XmlString);

                using (var stream = new MemoryStream(bytes))
                {
                    countriesList = (List<CountryPhoneCode>)Serializer.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including null or malformed XML, is rethrown as a general Exception
                // that keeps the original as its inner exception.
                throw new Exception("Error loading the list of country phone codes.", ex);
            }

            return countriesList;
        }
    }
}
