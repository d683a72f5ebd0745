using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class NovellPresenter : Presenter
  {
    private static NovellPresence _presence = new NovellPresence();

    public NovellPresenter()
    {
      Icon = _presence.GetPresence(EnuBuddyStatus.OFFLINE);

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.NovellStatusCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.NovellStatusCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.NovellIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = _presence.GetPresence(status);
    }

    public override String StatusTooltip => Localization.GetString(@"Novell");
  }
}
