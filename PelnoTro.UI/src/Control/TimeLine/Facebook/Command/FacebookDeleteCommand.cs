using System;
using System.Collections.Generic;
using System.Windows.Input;
using PelnoTro.UI.Control.TimeLine.Facebook.ContextMenu;
using NLog;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace PelnoTro.UI.Control.TimeLine.Facebook.Command {
  /// <summary>
  /// Deletes the post on Facebook and, when that succeeds, takes it out of the timeline.
  /// </summary>
  public class FacebookDeleteCommand : ICommand {
    private readonly IFacebookCommand _commander;
    private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
    private readonly FacebookPost _post;
    private readonly IList<ITimeLineContent> _posts;
    private readonly FacebookDeleteMenuItem _control;

    public FacebookDeleteCommand( IFacebookCommand commander, FacebookPost post, IList<ITimeLineContent> posts, FacebookDeleteMenuItem item ) {
      _commander = commander;
      _post = post;
      _posts = posts;
      _control = item;
    }

    public bool CanExecute( object parameter ) {
      return true;
    }

    public event EventHandler CanExecuteChanged = ( param0, param1 ) => {};

    public void Execute( object parameter ) {
      try {
        _control.Enable = false;
        _commander.Delete( _post, CallBack );
      }
      catch( Exception exc ) {
        RLogger.Log( LogLevel.Error, exc );
        _control.Enable = true;
      }
    }

    private void CallBack( bool result ) {
      if( result ) {
        _posts.Remove( _post );
      }
      _control.Enable = true;
    }
  }
}
