using ElleLia.Enums;
using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  public class ICQPresence : Presence
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/icq___online.png";
    private const String RDND = @"pack://application:,,,/Komnicator;component/Icons/icq___dnd.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/icq___offline.png";

    public override String GetPresence(ElleLia.Enums.EnuBuddyStatus status)
    {
      switch (status)
      {
        case EnuBuddyStatus.ONLINE:
          return ROnline;
        case EnuBuddyStatus.DND:
          return RDND;
        case EnuBuddyStatus.OFFLINE:
        case EnuBuddyStatus.INVISIBLE:
          return ROffline;

        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }
  }
}
