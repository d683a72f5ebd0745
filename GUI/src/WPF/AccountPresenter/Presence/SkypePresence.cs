/*
 * Maps a buddy status to one of four icon pack URIs. SkypePresenter keeps one shared instance of
 * this class and catches the exception thrown for unhandled statuses, logging it instead.
 */
using ElleLia.Enums;
using System;
using System.Windows.Controls;

namespace GUI.WPF.AccountPresenter.Presence
{
  public partial class SkypePresence : Presence
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/Skype_Online.png";
    private const String RAway = @"pack://application:,,,/Komnicator;component/Icons/Skype_Away.png";
    private const String RDND = @"pack://application:,,,/Komnicator;component/Icons/Skype_DND.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/Skype_Offline.png";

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
        // Invisible maps to the same icon as offline.
        case EnuBuddyStatus.INVISIBLE:
          return ROffline;

        // BUSY, NOTAVAILABLE and other unlisted values throw. SkypePresenter.SetStatus logs the
        // exception and leaves its icon unchanged.
        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }
  }
}
