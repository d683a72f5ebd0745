/*
 * Presents an XMPP account. The icon comes from a shared XMPPPresence, and the status and
 * reconnect commands both use the XMPP factory.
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
  public partial class XMPPPresenter : Presenter
  {
    /// <summary>
    /// Static, so all XMPP presenters share a single lookup instance.
    /// </summary>
    private static XMPPPresence _presence = new XMPPPresence();

    public XMPPPresenter()
    {
      Icon = _presence.GetPresence(EnuBuddyStatus.OFFLINE);

      StatusCommand = new AccountPresenceCommand(this, AccountStatusCommandFactory.Instance.XmppStatusCommandFactory);
      ReconnectCommand = new AccountReconnectCommand(this, AccountStatusCommandFactory.Instance.XmppStatusCommandFactory);
    }

    public override Boolean IsEnabled => GwtalkProfile.Instance.AccountsState.XMPPIsEnabled;

    /// <summary>
    /// A status such as BUSY or NOTAVAILABLE makes GetPresence throw. The exception is not caught
    /// here, and Icon keeps its old value.
    /// </summary>
    public override void SetStatus(EnuBuddyStatus status)
    {
      Icon = _presence.GetPresence(status);
    }

    public override String StatusTooltip => Localization.GetString(@"XMPP");
  }
}
