using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class KomnicatorPresenter : Presenter
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/komnicator_online.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/komnicator_offline.png";

    public KomnicatorPresenter()
    {
      Icon = ROffline;

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.KomnicatorCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.KomnicatorCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.KomnicatorIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = status == EnuBuddyStatus.ONLINE ? ROnline : ROffline;
    }

    public override String StatusTooltip => Localization.GetString(@"Komnicator");
  }
}
