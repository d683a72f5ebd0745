using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GUI.Controls.Smiles
{
    public static class SmileTemplateList
    {
        private static XmlSerializer _serializer;

        private static XmlSerializer Serializer
        {
            get { return _serializer ?? (_serializer = new XmlSerializer(typeof(List<SmileTemplate>))); }
        }

        /// <summary>
        /// Deserialize object from XML file.
        /// </summary>
        /// <param name="fileName">The file name to read from.</param>
        public static List<SmileTemplate> DeserializeFromXML(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                return DeserializeFromXML(stream);
            }
        }

        /// <summary>
        /// Deserialize object from xml.
        /// </summary>
        /// <param name="dataStream">Stream with serialized data.</param>
        public static List<SmileTemplate> DeserializeFromXML(Stream dataStream)
        {
            var smileTemplates = (List<SmileTemplate>)Serializer.Deserialize(dataStream);
            return smileTemplates;
        }

        /// <summary>
        /// Serializes an object to XML file.
        /// </summary>
        /// <param name="smileTemplates">Templates to serialize.</param>
        /// <param name="fileName">File name of output file.</param>
        public static void SerializeToXML(List<SmileTemplate> smileTemplates, string fileName)
        {
            using (TextWriter textWriter = new StreamWriter(fileName))
            {
                Serializer.Serialize(textWriter, smileTemplates);
            }
        }
    }
}
