using System.Windows.Controls;
using PelnoTro.UI.Control.TimeLine.Command;
using Locale;

namespace PelnoTro.UI.Control.TimeLine.MenuItems {
  /// <summary>
  /// Copies the text selected in the post to the clipboard.
  /// </summary>
  public class MenuItemCopy : TimeLineMenuItem {
    public MenuItemCopy( RichTextBox richTextBox ) {
      UpdateText();
      Command = new ClipboardCommand( () => richTextBox.Selection.Text );
    }

    public void UpdateText() {
      Header = Localization.GetString( PelnoTro.Resources.String.MenuItemCopy );
    }
  }
}
