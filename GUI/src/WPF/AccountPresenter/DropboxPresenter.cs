using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public class DropboxPresenter : Presenter
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/dropbox_online.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/dropbox_offline.png";

    public DropboxPresenter()
    {
      Icon = ROffline;

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.DropboxStatusCommanderFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.DropboxStatusCommanderFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.DropboxIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      Status = status;
      Icon = status == EnuBuddyStatus.ONLINE ? ROnline : ROffline;
    }

    public override String StatusTooltip => Localization.GetString(@"Dropbox");
  }
}
