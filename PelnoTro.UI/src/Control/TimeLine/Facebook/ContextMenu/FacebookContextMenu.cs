using System.Windows.Controls;
using PelnoTro.UI.Control.TimeLine.MenuItems;
using ElleLia.SocialMedia.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;
using ElleLia.SocialMedia;

namespace PelnoTro.UI.Control.TimeLine.Facebook.ContextMenu {
  public class FacebookContextMenu : System.Windows.Controls.ContextMenu {
    private readonly FacebookMenuItems _items;

    public FacebookContextMenu( FacebookMenuItems menuItems ) {
      _items = menuItems;
      InitMenu();
    }

    private void InitMenu() {
      Items.Add( _items.LikeMenu );
      Items.Add( _items.UnLikeMenu );
      Items.Add( _items.Delete );

      Items.Add( new Separator() );

      Items.Add( _items.Copy );
    }

    public void UpdateText() {
      _items.UpdateText();
    }
  }
}
