/*
 * Presents one account's state in the UI. It switches the icon URI by status, reads the enabled
 * flag from the shared profile, and builds the status and reconnect commands from one command
 * factory.
 */
using GUI.WPF.AccountPresenter.Command;
using ElleLia.Enums;
using System;
using System.Windows;
using System.Data;
using GUI.Accounts;
using GUI.Infrastructure;
using Locale;
using Localization = Locale.Localization;

namespace GUI.WPF.AccountPresenter
{
  public partial class SalesForcePresenter : Presenter
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/salesforce___act.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/salesforce___na.png";

    public SalesForcePresenter()
    {
      // Starts in the offline state, so an icon shows before any status has been set.
      Icon = ROffline;

      // Both commands receive this presenter and the same factory, so status changes and
      // reconnects go through one place.
      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.SalesforceCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.SalesforceCommandFactory);
    }

    /// <summary>
    /// The flag is read from the profile on every access, so it reflects the current accounts state
    /// rather than a cached value.
    /// </summary>
    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.SalesforceIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      switch (status)
      {
        case EnuBuddyStatus.ONLINE:
          Icon = ROnline;
          break;
        case EnuBuddyStatus.OFFLINE:
          Icon = ROffline;
          break;

        // Only ONLINE and OFFLINE are supported. Any other status throws before the assignment, so
        // the icon keeps its previous value.
        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }

    public override String StatusTooltip => Localization.GetString(@"Sal");
  }
}
