/*
 * Presents a Skype account. The icon comes from a shared SkypePresence, the commands come from the
 * Skype factory, and localized labels for the status entries are re-announced to bindings through
 * UpdateText.
 */
using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Command;
using GUI.WPF.AccountPresenter.Presence;
using ElleLia.Enums;
using System;
using Locale;

namespace GUI.WPF.AccountPresenter
{
  public partial class SkypePresenter : Presenter
  {
    /// <summary>
    /// Static, so every Skype presenter shares this one lookup instance, which holds no per-status
    /// state.
    /// </summary>
    private static SkypePresence _presence = new SkypePresence();

    public SkypePresenter()
    {
      // Starts with the offline icon until SetStatus is called.
      Icon = _presence.GetPresence(EnuBuddyStatus.OFFLINE);

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.SkypeStatusCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.SkypeStatusCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.SkypeIsEnabled;

    public override void SetStatus(EnuBuddyStatus status)
    {
      // Statuses that SkypePresence does not map, such as BUSY, are logged at error level and
      // leave Icon unchanged instead of propagating to the caller.
      try
      {
        Icon = _presence.GetPresence(status);
      }
      catch (Exception e)
      {
        RLogger.Log(NLog.LogLevel.Error, e);
      }
    }

    public override void UpdateText()
    {
      // Raises change notifications for the label properties below, so bound views fetch the
      // localized strings again.
      OnPropertyChanged(@"PROPERTY_NAME");
      OnPropertyChanged(@"Online");
      OnPropertyChanged(@"Away");
      OnPropertyChanged(@"DND");
      OnPropertyChanged(@"Invisible");
      OnPropertyChanged(@"Offline");
      OnPropertyChanged(@"Reconnect");
    }

    /// <summary>
    /// Each label is looked up on every read, so after UpdateText the bindings receive the current
    /// localized text.
    /// </summary>
    public String Online => Localization.GetString(@"Skype");
    public String Away => Localization.GetString(@"SAVAILABLE");
    public String DND => Localization.GetString(@"SNOTAVAILABLE");
    public String Invisible => Localization.GetString(@"HIDDEN");
    public String Offline => Localization.GetString(TooltipsText.ISNOTACCEPTED[1]);
    public String Reconnect => Localization.GetString(@"DoReconnect");

    public override String StatusTooltip => Localization.GetString(@"Skype");
  }
}
