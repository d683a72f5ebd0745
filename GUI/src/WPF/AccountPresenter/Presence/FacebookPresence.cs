/*
 * Picks the icon pack URI for a buddy status, and knows only online and offline.
 */
using ElleLia.Enums;
using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  public partial class FacebookPresence : Presence
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/Facebook_16X16.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/Facebook_Offline_16X16.png";

    public override String GetPresence(ElleLia.Enums.EnuBuddyStatus status)
    {
      switch (status)
      {
        case EnuBuddyStatus.ONLINE:
          return ROnline;
        case EnuBuddyStatus.OFFLINE:
          return ROffline;

        // Every other status, including AWAY, DND and INVISIBLE, throws InvalidOperationException
        // instead of falling back to an icon.
        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }
  }
}
