/*
 * Maps a buddy status to one of four icon pack URIs. XMPPPresenter holds a shared instance and
 * calls it without a catch, so exceptions for unhandled statuses propagate to its callers.
 */
using ElleLia.Enums;
using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  public partial class XMPPPresence : Presence
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/XMPP_Online.png";
    private const String RAway = @"pack://application:,,,/Komnicator;component/Icons/XMPP_Away.png";
    private const String RDND = @"pack://application:,,,/Komnicator;component/Icons/XMPP_DND.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/XMPP_Offline.png";

    public override String GetPresence(ElleLia.Enums.EnuBuddyStatus status)
    {
      switch (status)
      {
        case EnuBuddyStatus.ONLINE:
          return ROnline;
        case EnuBuddyStatus.AWAY:
          return RAway;
        case EnuBuddyStatus.OFFLINE:
          return ROffline;
        case EnuBuddyStatus.DND:
          return RDND;
        // Invisible reuses the offline icon.
        case EnuBuddyStatus.INVISIBLE:
          return ROffline;

        // BUSY, NOTAVAILABLE and other unlisted values throw. XMPPPresenter.SetStatus does not
        // catch this exception, so it reaches that method's caller.
        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }
  }
}
