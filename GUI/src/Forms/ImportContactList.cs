/*
 * Maps a GWCommunity XML fragment of Customer elements onto a list of contacts and can decrypt
 * their fields in place. ConvertNode writes the given node's outer XML into memory and hands it to
 * one shared XmlSerializer. ApplyDecrypting then passes a single password to every contact, which
 * replaces each of its six strings with what CryptWorks.RijndaelDecrypt returns.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ElleLia.Security;

namespace GUI.Forms
{
    [XmlType("GWCommunity")]
    public class ImportContactList
    {
        private static XmlSerializer _serializer;
        /// <summary>
        /// Built on first access and reused afterwards, so the serializer for this type is
        /// constructed only once.
        /// </summary>
        private static XmlSerializer Serializer => _serializer ?? (_serializer = new XmlSerializer(typeof(ImportContactList)));

        /// <summary>
        /// Because there is no wrapping element, each Customer child directly under the root
        /// becomes one entry of this list.
        /// </summary>
        [XmlElement("Customer")]
        public List<ImportContactUnfo> Contacts { get; set; }

        public void ApplyDecrypting(string password)
        {
            foreach (ImportContactUnfo item in Contacts) item.ApplyDecrypting(password);
        }

        public static ImportContactList ConvertNode(XmlNode node)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    writer.Write(node.OuterXml);
                    // Flush moves the written text into the memory stream, and rewinding to 0 lets
                    // the serializer read from the start; skipping either step leaves it reading
                    // nothing.
                    writer.Flush();
                    stream.Position = 0;
                    return (ImportContactList)Serializer.Deserialize(stream);
                }
            }
        }
    }

    public class ImportContactUnfo
    {
        public string Name { get; set; }
        public string Jabber { get; set; }
        public string VOIP { get; set; }
        public string Company { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }

        public void ApplyDecrypting(string password)
        {
            // Every field is decrypted with the same password, each one independently of the
            // others.
            Name = CryptWorks.RijndaelDecrypt(Name, password);
            Jabber = CryptWorks.RijndaelDecrypt(Jabber, password);
            VOIP = CryptWorks.RijndaelDecrypt(VOIP, password);
            Company = CryptWorks.RijndaelDecrypt(Company, password);
            Country = CryptWorks.RijndaelDecrypt(Country, password);
            Email = CryptWorks.RijndaelDecrypt(Email, password);
        }
    }
}
