/*
 * Holds a smiley's icon path and text key, both set only by the constructor. It also carries a
 * command that can be replaced at any time.
 */
using System.Windows.Input;


namespace GUI.WPF.Chat.Smiles
{
    public class SmileItem
    {
        public string Icon { get; private set; }
        public string Key { get; private set; }
        private ICommand smilesSelectedCommand;

        public SmileItem()
        { }
        
        public SmileItem(string icon, string key)
        {
            Icon = icon;
            Key = key;
        }

        public ICommand SmilesSelectedCommand
        {
            get
            {
                return smilesSelectedCommand;
            }
            set
            {
                smilesSelectedCommand = value;
            }
        }
    }
}
