using System.Collections.Generic;

namespace GUI.Controls.Smiles
{
    public class SmilesConverter
    {
        private List<SmileTemplate> _smileTemplates;

        private string _rootSmilesFolder;

        public SmilesConverter(List<SmileTemplate> smileTemplate, string rootPath)
        {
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
            foreach (var smileTemplate in _smileTemplates)
            {
                ReplaceToSmile(ref text, smileTemplate);
            }
        }

        private void ReplaceToSmile(ref string text, SmileTemplate smileTemplate)
        {
            text = text.Replace(smileTemplate.Shortcut, smileTemplate.GetHtmlTag(RootSmilesFolder));
        }
    }
}
