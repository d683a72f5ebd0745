/*
 * Presents one account's state in the UI. The icon switches between two constant URIs, the enabled
 * flag comes from the shared profile, and the status and reconnect commands share one command
 * factory.
 */
using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using ElleLia.Enums;
using System;
using System.Windows;
using Locale;
using Localization = Locale.Localization;

namespace GUI.WPF.AccountPresenter
{
  public partial class SipPresenter : Presenter
  {
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/sip_offline.png";
    private const String ROnlinne = @"pack://application:,,,/Komnicator;component/Icons/sip_online.png";

    public SipPresenter()
    {
      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.SipStatusCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.SipStatusCommandFactory);

      // The presenter starts with the offline icon, which is set after both commands have been
      // created.
      Icon = ROffline;
    }

    /// <summary>
    /// Exposes the online icon path statically, so other code can reach it without a presenter
    /// instance.
    /// </summary>
    public static String Online => ROnlinne;

    /// <summary>
    /// Evaluated on every read, so a change in the profile's accounts state shows up without any
    /// refresh.
    /// </summary>
    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.SipIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      switch (status)
      {
        case EnuBuddyStatus.ONLINE:
          Icon = ROnlinne;
          break;
        case EnuBuddyStatus.OFFLINE:
          Icon = ROffline;
          break;

        // Only ONLINE and OFFLINE are handled. Any other status throws, and Icon keeps its old
        // value.
        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }

    public override String StatusTooltip => Localization.GetString(@"SIP");
  }
}
