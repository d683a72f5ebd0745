using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class AIMPresenter : Presenter
  {
    private static AIMPresence _presence = new AIMPresence();

    public AIMPresenter()
    {
      Icon = _presence.GetPresence(EnuBuddyStatus.OFFLINE);

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.AIMStatusCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.AIMStatusCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.AIMIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = _presence.GetPresence(status);
    }

    public override String StatusTooltip => Localization.GetString(@"AIM");
  }
}
