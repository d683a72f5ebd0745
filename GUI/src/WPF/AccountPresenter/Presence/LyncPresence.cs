using ElleLia.Enums;
using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  public class LyncPresence : Presence
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/lync___online.png";
    private const String RDND = @"pack://application:,,,/Komnicator;component/Icons/lync___dnd.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/lync___offline.png";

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
