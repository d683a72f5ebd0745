using System.Text;
using System.Windows.Controls;
using PelnoTro.UI.Control.TimeLine.Command;
using Locale;

namespace PelnoTro.UI.Control.TimeLine.ContextMenu
{
    public class HyperLinkContextMenu : System.Windows.Controls.ContextMenu
    {
        private MenuItem copyItem;
        private MenuItem openItem;
            
        public HyperLinkContextMenu(string link)
        {
            copyItem = new MenuItem { Command = new ClipboardCommand(() => link) };
            this.Items.Add(copyItem);

            openItem = new MenuItem { Command = new OpenCommand(link)};
            this.Items.Add(openItem);
            this.UpdateText();
        }
        public void UpdateText()
        {
            if (copyItem != null) copyItem.Header = Localization.GetString("ContextMenu.CopyToClipboard");
            if (openItem != null) openItem.Header = Localization.GetString("ContextMenu.Open");

        }
    }
    public class ImageContextMenu : System.Windows.Controls.ContextMenu
    {
    }
}
