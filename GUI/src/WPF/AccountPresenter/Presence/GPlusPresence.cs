/*
 * Maps a buddy status to one of four icon pack URIs with a switch, and several busy-like states
 * collapse onto a single icon.
 */
using ElleLia.Enums;
using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  public partial class GPlusPresence : Presence
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/gtalk_16_online.png";
    private const String RAway = @"pack://application:,,,/Komnicator;component/Icons/gtalk_16_away.png";
    private const String RDND = @"pack://application:,,,/Komnicator;component/Icons/gtalk_16_dnd.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/gtalk_16_offline.png";

    public override string GetPresence(ElleLia.Enums.EnuBuddyStatus status)
    {
      switch (status)
      {
        case EnuBuddyStatus.ONLINE:
          return ROnline;
        case EnuBuddyStatus.AWAY:
          return RAway;
        case EnuBuddyStatus.OFFLINE:
          return ROffline;
        // NOTAVAILABLE, BUSY and DND all show the do-not-disturb icon. INVISIBLE is not handled
        // here and reaches the throwing default.
        case EnuBuddyStatus.NOTAVAILABLE:
        case EnuBuddyStatus.BUSY:
        case EnuBuddyStatus.DND:
          return RDND;

        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }
  }
}
