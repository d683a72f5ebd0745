using System;
using System.Windows.Controls;
using PelnoTro.UI.Control.TimeLine.Facebook.Command;
using PelnoTro.Resources;
using Locale;
using ElleLia.SocialMedia.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace PelnoTro.UI.Control.TimeLine.Facebook.ContextMenu {
  public class FacebookUnLikeMenuItem : TimeLineMenuItem {
    private readonly IFacebookCommand _commander;
    private readonly FacebookPost _post;

    public event EventHandler UnLiked;

    public FacebookUnLikeMenuItem( IFacebookCommand commander, FacebookPost post )
    {
      _commander = commander;
      _post = post;
      UpdateText();
      Command = new FacebookUnLikeCommand( _commander, _post, this );
      ( (FacebookUnLikeCommand)Command ).UnLiked += FacebookUnLikeMenuItem_UnLiked;
      Visibility = _post.Likes.UserLiked && _post.CanLike ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
    }

    public void UpdateText() {
      Header = Localization.GetString( PelnoTro.Resources.String.MenuItemUnlike );
    }

    private void FacebookUnLikeMenuItem_UnLiked( object sender, EventArgs e ) {
      UnLikedHandler();
    }

    private void UnLikedHandler() {
      if( UnLiked != null ) { UnLiked( this, new EventArgs() ); }
    }
  }
}
