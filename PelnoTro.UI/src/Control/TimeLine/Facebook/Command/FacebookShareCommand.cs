using System;
using Locale;
using ElleLia.SocialMedia.Facebook;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace PelnoTro.UI.Control.TimeLine.Facebook.Command {
  internal class FacebookShareCommand {
    public event EventHandler CanExecuteChanged = ( param0, param1 ) => {};
  }
}
