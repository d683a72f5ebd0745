using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class FacebookPresenter : Presenter
  {
    private static FacebookPresence _presence = new FacebookPresence();

    public FacebookPresenter()
    {
      Icon = _presence.GetPresence(EnuBuddyStatus.OFFLINE);

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.FacebookStatusCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.FacebookStatusCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.FacebookIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = _presence.GetPresence(status);
    }

    public override String StatusTooltip => Localization.GetString(@"Facebook");
  }
}
