/*
 * Replaces emoticon shortcuts in text with HTML img tags built from a list of templates and a root
 * image folder.
 */
using System.Collections.Generic;
using System.Text;

namespace GUI.Controls.Smiles
{
    public class SmilesConverter
    {
        private List<SmileTemplate> _smileTemplates;

        private string _rootSmilesFolder;

        public SmilesConverter(List<SmileTemplate> smileTemplate, string rootPath)
        {
            // Keeps the caller's list reference, so later changes to that list affect conversions.
            _smileTemplates = smileTemplate;
            RootSmilesFolder = rootPath;
        }

        public string RootSmilesFolder
        {
            get { return _rootSmilesFolder; }
            private set { _rootSmilesFolder = value; }
        }

        public void ConvertToSmileShortcutsImages(ref string text)
        {
            var result = new StringBuilder(text.Length);
            var index = 0;
            // Scans left to right. At each position, the first template in list order whose
            // non-empty shortcut matches ordinally wins: its tag is appended and the shortcut is
            // skipped. Otherwise one character is copied. Output is never rescanned, so tags are
            // not matched again. For example, with [":)"], "a:)b" becomes "a", the tag, then "b".
            while (index < text.Length)
            {
                string tag = null;
                var length = 0;
                foreach (var smileTemplate in _smileTemplates)
                {
                    var shortcut = smileTemplate.Shortcut;
                    if (!string.IsNullOrEmpty(shortcut) && text.Length - index >= shortcut.Length &&
                        string.CompareOrdinal(text, index, shortcut, 0, shortcut.Length) == 0)
                    {
                        tag = smileTemplate.GetHtmlTag(RootSmilesFolder);
                        length = shortcut.Length;
                        break;
                    }
                }
                if (tag != null)
                {
                    result.Append(tag);
                    index += length;
                }
                else
                {
                    result.Append(text[index]);
                    index++;
                }
            }
            // Writes the converted text back into the caller's variable.
            text = result.ToString();
        }

        private void ReplaceToSmile(ref string text, SmileTemplate smileTemplate)
        {
            text = text.Replace(smileTemplate.Shortcut, smileTemplate.GetHtmlTag(RootSmilesFolder));
        }
    }
}
