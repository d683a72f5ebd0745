/*
 * Maps a buddy status to one of four icon pack URIs with a switch. The class is internal, so only
 * code in this assembly can use it.
 */
using ElleLia.Enums;
using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  internal partial class NovellPresence : Presence
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/nm_online.png";
    private const String RAway = @"pack://application:,,,/Komnicator;component/Icons/nm_away.png";
    private const String RDND = @"pack://application:,,,/Komnicator;component/Icons/nm_dnd.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/nm_offline.png";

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
        case EnuBuddyStatus.DND:
          return RDND;
        // Invisible reuses the offline icon, so a hidden user looks offline in the UI.
        case EnuBuddyStatus.INVISIBLE:
          return ROffline;

        // BUSY, NOTAVAILABLE and any other unlisted value throw, so a caller that passes them gets
        // an exception rather than an icon.
        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }
  }
}
