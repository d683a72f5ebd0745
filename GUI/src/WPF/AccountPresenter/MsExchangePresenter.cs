using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class MsExchangePresenter : Presenter
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/msexchange_online.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/msexchange_offline.png";

    public MsExchangePresenter()
    {
      Icon = ROffline;

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.MsExchangeCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.MsExchangeCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.MsExchangeIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = status == EnuBuddyStatus.ONLINE ? ROnline : ROffline;
    }

    public override String StatusTooltip => Localization.GetString(@"MsExchange");
  }
}
