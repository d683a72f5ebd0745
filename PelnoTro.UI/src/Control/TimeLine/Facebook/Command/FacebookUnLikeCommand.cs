using System;
using System.Windows.Input;
using PelnoTro.UI.Control.TimeLine.Facebook.ContextMenu;
using NLog;
using ElleLia.SocialMedia.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace PelnoTro.UI.Control.TimeLine.Facebook.Command {
  public class FacebookUnLikeCommand : ICommand {
    private readonly IFacebookCommand _commander;
    private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
    private readonly FacebookPost _post;
    private readonly FacebookUnLikeMenuItem _control;

    public event EventHandler UnLiked;

    public FacebookUnLikeCommand( IFacebookCommand commander, FacebookPost post, FacebookUnLikeMenuItem item ) {
      _control = item;
      _commander = commander;
      _post = post;
    }

    public bool CanExecute( object parameter ) {
      return true;
    }

    public event EventHandler CanExecuteChanged = ( param0, param1 ) => {};

    public void Execute( object parameter ) {
      try {
        _control.Enable = false;
        _commander.UnLike( _post, CallBack );
      }
      catch( Exception exc ) {
        RLogger.Log( LogLevel.Error, exc );
        _control.Enable = true;
      }
    }

    private void CallBack( bool result ) {
      if( result ) {
        _control.MenuVisibility = System.Windows.Visibility.Collapsed;
        UnLikedHandler();
      }
      _control.Enable = true;
    }

    private void UnLikedHandler() {
      if( UnLiked != null ) {
        UnLiked( this, new EventArgs() );
        _post.Likes.UserLiked = false;
      }
    }
  }
}
