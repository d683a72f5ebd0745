/*
 * Builds chat CSS by taking the template text stored in the MyOwnChanging setting and replacing
 * $-prefixed placeholders with values from the profile's incoming and outgoing message fonts. The
 * placeholder map is filled once in the constructor, while the template is read and substituted
 * again on every CssText read. In the home version the map stays empty, so the template comes back
 * unchanged.
 */
using GUI.Infrastructure;
using GUI.Properties;

using GarviDex.Objects;

using System.Collections.Generic;

namespace GUI.WPF.Chat
{
    class CssMaker
    {
        /// <summary>
        /// Maps placeholder token to replacement text; not changed after construction.
        /// </summary>
        private Dictionary<string, string> CssKeyWords;
        private TorbeLioMessagingFonts _profileSettings;

        public string CssText
        {
            get { return GetChangedCssString(); }
        }

        public CssMaker(TorbeLioMessagingFonts profileSettings)
        {
            CssKeyWords = new Dictionary<string, string>();
            _profileSettings = profileSettings;
            InitializeKeyWords();
        }

        private string GetChangedCssString()
        {
            string tempCss = Properties.Settings.Default.MyOwnChanging;
            foreach (KeyValuePair<string, string> keyWord in CssKeyWords)
            {
                // Each pass replaces every occurrence of one token, matching case exactly.
                tempCss = tempCss.Replace(keyWord.Key, keyWord.Value);
            }
            return tempCss;
        }

        private void InitializeKeyWords()
        {
            if (GenericController.Instance.IsHomeVersion())
            {
                return;
            }
            CssKeyWords.Add("$inMessageFontstyle", _profileSettings._incomingMessageFonts._messagesFontStyle);
            CssKeyWords.Add("$outMessageFontstyle", _profileSettings._outgoingMessageFonts._messagesFontStyle);
            CssKeyWords.Add("$inMessageFontsize", _profileSettings._incomingMessageFonts._messagesFontSize.ToString());
            CssKeyWords.Add("$outMessageFontsize", _profileSettings._outgoingMessageFonts._messagesFontSize.ToString());

            // Only one token of each Italic/NotItalic and Bold/NotBold pair is added, so the other
            // token of the pair is left as written in the template.
            if (_profileSettings._incomingMessageFonts._messagesFontItalic)
            {
                CssKeyWords.Add("$inMessageFontItalic", "italic");
            }
            else
            {
                CssKeyWords.Add("$inMessageFontNotItalic", "normal");
            }

            if (_profileSettings._outgoingMessageFonts._messagesFontItalic)
            {
                CssKeyWords.Add("$outMessageFontItalic", "italic");
            }
            else
            {
                CssKeyWords.Add("$outMessageFontNotItalic", "normal");
            }

            if (_profileSettings._incomingMessageFonts._messagesFontBold)
            {
                CssKeyWords.Add("$inMessageFontBold", "bold");
            }
            else
            {
                CssKeyWords.Add("$inMessageFontNotBold", "normal");
            }

            if (_profileSettings._outgoingMessageFonts._messagesFontBold)
            {
                CssKeyWords.Add("$outMessageFontBold", "bold");
            }
            else
            {
                CssKeyWords.Add("$outMessageFontNotBold", "normal");
            }

            // Takes six characters starting at index 3: "#FF1A2B3C" gives "1A2B3C"; a value
            // shorter than nine characters throws ArgumentOutOfRangeException.
            CssKeyWords.Add("$inMessageFontColor", _profileSettings._incomingMessageFonts._messagesFontColor.Substring(3,6));
            CssKeyWords.Add("$outMessageFontColor", _profileSettings._outgoingMessageFonts._messagesFontColor.Substring(3,6));
        }
    }
}
