/*
 * Builds a fixed map from smiley text codes to icon paths once, in the static constructor, and
 * exposes it read-only through Items.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace GUI.WPF.Chat.Smiles
{
    public static class SmilesCollection
    {
        #region Fields

        private static readonly ReadOnlyDictionary<string, string> RSmiles;

        #endregion

        #region .ctor

        static SmilesCollection()
        {
            // Keys must be unique, because a repeated key in this initializer throws during type
            // initialization. Icons may repeat: ":)" and ":D" both map to happy.png, and ":kiss:"
            // and ":-*" share kiss.png.
            var smiles = new Dictionary<string, string>
                {
                    { ":)", "icons/smiles/happy.png" }, //Happy
                    { ":D", "icons/smiles/happy.png" }, //Very Happy
                    { ":(", "icons/smiles/sad.png" }, //Sad
                    { ";)", "icons/smiles/watching.png" }, //Winking
                    { ":-o", "icons/smiles/embarrassed.png" }, //Embarrassed
                    { ":?", "icons/smiles/thinking.png" }, //Confused
                    { "8)", "icons/smiles/rolleyes.png" }, //Eye Gouge
                    { ":|", "icons/smiles/neutral.png" }, //Surprised
                    { ":lol:", "icons/smiles/laughing.png" }, //Laughing
                    { ";(", "icons/smiles/crying.png" }, //Crying
                    { ":cool:", "icons/smiles/cool.png" }, //Cool
                    { ":mad:", "icons/smiles/mad.png" }, //Mad
                    { ":confused:", "icons/smiles/really_confused.png" }, //Really Confused
                    { ":embarrassed:", "icons/smiles/embarrassed.png" }, //Embarrassed
                    { ":x", "icons/smiles/mr_green.png" }, //Mr. Green
                    { ":zip:", "icons/smiles/zip_it.png" }, //Zip it
                    { ":o", "icons/smiles/shocked.png" }, //Shocked
                    { ":evil:", "icons/smiles/evil.png" }, //Enraged
                    { ":kiss:", "icons/smiles/kiss.png" }, //Kiss
                    { ":-*", "icons/smiles/kiss.png" } //Kissing
                };

            // Wrapping the dictionary makes every later change through Items, such as Add or
            // Remove, throw NotSupportedException.
            RSmiles = new ReadOnlyDictionary<string, string>(smiles);
        }

        #endregion

        #region IDictionary<string, string> Members

        /// <summary>
        /// Typed as the general dictionary interface, but it always returns the same read-only
        /// wrapper, so callers can read and enumerate entries but never change them.
        /// </summary>
        public static IDictionary<string, string> Items
        {
            get
            {
                return RSmiles;
            }
        }

        #endregion
    }
}
