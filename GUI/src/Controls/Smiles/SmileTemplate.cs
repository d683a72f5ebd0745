/*
 * Describes one emoticon: its name, typed shortcut and image path, stored as an XML attribute and
 * two elements. It also turns itself into an HTML img tag.
 */
using System;
using System.Xml.Serialization;

namespace GUI.Controls.Smiles
{
    [Serializable]
    [XmlRoot("SmileTemplate",Namespace="",IsNullable=false)]
    public class SmileTemplate
    {
        private string _smileName;
        private string _shortcut;
        private string _pathToSmileImage;

        [XmlAttribute("SmileName")]
        public string SmileName
        {
            get { return _smileName; }
            set { _smileName = value; }
        }

        [XmlElement("Shortcut")]
        public string Shortcut
        {
            get { return _shortcut; }
            set { _shortcut = value; }
        }

        [XmlElement("PathToSmileImage")]
        public string PathToSmileImage
        {
            get { return _pathToSmileImage; }
            set { _pathToSmileImage = value; }
        }

        [XmlIgnore]
        public string ShortcutUnicode
        {
            // Encodes each UTF-16 char of Shortcut as a decimal character reference, so ":)" gives
            // "&#58;&#41;". Shortcut must not be null.
            get
            {
                var result = new System.Text.StringBuilder();

                foreach (char c in Shortcut)
                {
                    int val = (int)c;
                    result.Append(String.Format(@"&#{0};", val));
                }

                return result.ToString();
            } 
        }

        /// <summary>
        /// Returns html tag for smile image.
        /// </summary>
        /// <param name="rootPath">Path to folder with smile images.</param>
        /// <returns>Html tag with image.</returns>
        public string GetHtmlTag(string rootPath)
        {
            // rootPath and PathToSmileImage are joined with nothing between them, so rootPath
            // "smiles/" and "a.png" give src="smiles/a.png".
            return String.Format(@"<img src=""{0}{1}"" alt=""{2}"">", rootPath, PathToSmileImage, ShortcutUnicode);
        }

        /// <summary>
        /// Parameterless constructor, which XmlSerializer requires.
        /// </summary>
        public SmileTemplate()
        {
        }

        /// <summary>
        /// The name is what list displays show for a template.
        /// </summary>
        public override string ToString()
        {
            return SmileName;
        }
    }
}
