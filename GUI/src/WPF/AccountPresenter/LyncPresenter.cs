using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class LyncPresenter : Presenter
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/lync_online.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/lync_offline.png";

    public LyncPresenter()
    {
      Icon = ROffline;

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.LyncCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.LyncCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.LyncIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = status == EnuBuddyStatus.ONLINE ? ROnline : ROffline;
    }

    public override String StatusTooltip => Localization.GetString(@"Lync");
  }
}
