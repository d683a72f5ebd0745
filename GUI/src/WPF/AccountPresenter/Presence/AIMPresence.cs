/*
 * Turns a buddy status into the pack URI string of the icon to show for it, using a switch over
 * three constant resource paths.
 */
using ElleLia.Enums;
using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  public partial class AIMPresence : Presence
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/aim___online.png";
    private const String RDND = @"pack://application:,,,/Komnicator;component/Icons/aim___dnd.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/aim___offline.png";

    public override String GetPresence(ElleLia.Enums.EnuBuddyStatus status)
    {
      switch (status)
      {
        case EnuBuddyStatus.ONLINE:
          return ROnline;
        case EnuBuddyStatus.DND:
          return RDND;
        case EnuBuddyStatus.OFFLINE:
        // Invisible and offline share one icon, so the UI cannot tell them apart.
        case EnuBuddyStatus.INVISIBLE:
          return ROffline;

        // Any other status, such as AWAY, BUSY or NOTAVAILABLE, throws, so callers may pass only
        // the four values handled above.
        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }
  }
}
