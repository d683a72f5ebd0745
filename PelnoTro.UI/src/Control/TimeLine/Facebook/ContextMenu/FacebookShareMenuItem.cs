using System.Windows.Controls;

namespace PelnoTro.UI.Control.TimeLine.Facebook.ContextMenu {
  public class FacebookShareMenuItem : TimeLineMenuItem {
    public FacebookShareMenuItem() {
      
    }
  }
}
