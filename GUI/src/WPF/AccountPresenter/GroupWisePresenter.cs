using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class GroupWisePresenter : Presenter
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/groupwise_online.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/groupwise_offline.png";

    public GroupWisePresenter()
    {
      Icon = ROffline;

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.GroupWiseCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.GroupWiseCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.GroupWiseIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = status == EnuBuddyStatus.ONLINE ? ROnline : ROffline;
    }

    public override String StatusTooltip => Localization.GetString(@"GroupWise");
  }
}
