using System.Collections.Generic;
using System.Windows.Controls;
using PelnoTro.UI.Control.TimeLine.MenuItems;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace PelnoTro.UI.Control.TimeLine.Facebook.ContextMenu {
  public class FacebookMenuItems {
    private FacebookLikeMenuItem _likeMenu;
    private FacebookUnLikeMenuItem _unLikeMenu;
    private FacebookDeleteMenuItem _del;
    private MenuItemCopy _copy;

    public FacebookMenuItems( IFacebookCommand commander, FacebookPost post, IList<ITimeLineContent> posts, RichTextBox richTextBox ) {
      LikeMenu = new FacebookLikeMenuItem( commander, post );
      LikeMenu.Liked += LikeMenu_Liked;
      UnLikeMenu = new FacebookUnLikeMenuItem( commander, post );
      UnLikeMenu.UnLiked += UnLikeMenu_UnLiked;
      Delete = new FacebookDeleteMenuItem( commander, post, posts );
      Copy = new MenuItemCopy( richTextBox );
    }

    private void UnLikeMenu_UnLiked( object sender, System.EventArgs e ) {
      LikeMenu.MenuVisibility = System.Windows.Visibility.Visible;
    }

    private void LikeMenu_Liked( object sender, System.EventArgs e ) {
      UnLikeMenu.MenuVisibility = System.Windows.Visibility.Visible;
    }

    public FacebookLikeMenuItem LikeMenu {
      get {
        return _likeMenu;
       }
       private set {
         _likeMenu = value;
       }
    }

    public FacebookUnLikeMenuItem UnLikeMenu {
      get {
        return _unLikeMenu;
      }
      private set {
        _unLikeMenu = value;
      }
    }

    public FacebookDeleteMenuItem Delete {
      get {
        return _del;
      }
      private set {
        _del = value;
      }
    }

    public MenuItemCopy Copy {
      get {
        return _copy;
      }
      private set {
        _copy = value;
      }
    }

    public void UpdateText() {
      LikeMenu.UpdateText();
      UnLikeMenu.UpdateText();
      Delete.UpdateText();
      Copy.UpdateText();
    }
  }
}
