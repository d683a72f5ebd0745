using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class GPlusPresenter : Presenter
  {
    private static GPlusPresence _presence = new GPlusPresence();

    public GPlusPresenter()
    {
      Icon = _presence.GetPresence(EnuBuddyStatus.OFFLINE);

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.GPTimelineStatusCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.GPTimelineStatusCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.GPlusIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = _presence.GetPresence(status);
    }

    public override String StatusTooltip => Localization.GetString(@"GPlus");
  }
}
