using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class ICQPresenter : Presenter
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/icq_online.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/icq_offline.png";

    public ICQPresenter()
    {
      Icon = ROffline;

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.ICQCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.ICQCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.ICQIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = status == EnuBuddyStatus.ONLINE ? ROnline : ROffline;
    }

    public override String StatusTooltip => Localization.GetString(@"ICQ");
  }
}
