using System;
using System.Windows.Controls;
using PelnoTro.UI.Control.TimeLine.Facebook.Command;
using PelnoTro.Resources;
using Locale;
using ElleLia.SocialMedia.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace PelnoTro.UI.Control.TimeLine.Facebook.ContextMenu {
  public class FacebookLikeMenuItem : TimeLineMenuItem{
    private readonly FacebookPost _post;
    public event EventHandler Liked;

    public FacebookLikeMenuItem( IFacebookCommand commander, FacebookPost post ) {
      _post = post;
      UpdateText();
      Command = new FacebookLikeCommand( commander, this, post );
      ( (FacebookLikeCommand)Command ).Liked += FacebookLikeMenuItem_Liked;
      MenuVisibility = !_post.Likes.UserLiked && _post.CanLike ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
    }

    public void UpdateText() {
      Header = Localization.GetString( PelnoTro.Resources.String.LikeThis );
    }

    private void FacebookLikeMenuItem_Liked( object sender, EventArgs e ) {
      LikedHandler();
    }

    private void LikedHandler() {
      if( Liked != null ) { Liked( this, new EventArgs() ); }
    }
  } 
}
