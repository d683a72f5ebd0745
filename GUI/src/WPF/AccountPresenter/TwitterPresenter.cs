/*
 * Presents a Twitter account. The icon comes from a shared TwitterPresence with plain icons, the
 * enabled flag follows the timeline setting, and the status is stored along with the icon.
 */
using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public partial class TwitterPresenter : Presenter
  {
    /// <summary>
    /// Created with the default flag (false), so it uses the plain icons rather than the
    /// direct-message variants.
    /// </summary>
    private static TwitterPresence _presence = new TwitterPresence();

    public TwitterPresenter()
    {
      Icon = _presence.GetPresence(EnuBuddyStatus.OFFLINE);

      // The status command gets a null factory, while the reconnect command uses the Twitter
      // factory.
      StatusCommand = new AccountPresenceCommand(this, null);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.TwitterStatusCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.TwitterTimeLineIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      // The status is stored along with the icon. Because TwitterPresence never throws, every
      // status value produces an icon here.
      Status = status;
      Icon = _presence.GetPresence(status);
    }

    public override String StatusTooltip => Localization.GetString(@"Twt");
  }
}
