using System.Collections.Generic;
using System.Windows.Controls;
using PelnoTro.Resources;
using PelnoTro.UI.Control.TimeLine.Facebook.Command;
using Locale;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace PelnoTro.UI.Control.TimeLine.Facebook.ContextMenu {
  public class FacebookDeleteMenuItem : TimeLineMenuItem {
    public FacebookDeleteMenuItem( IFacebookCommand command, FacebookPost post, IList<ITimeLineContent> content ) {
      UpdateText();
      Command = new FacebookDeleteCommand( command, post, content, this );
    }

    public void UpdateText() {
      Header = Localization.GetString( PelnoTro.Resources.String.MenuItemDelete );
    }
  }
}
