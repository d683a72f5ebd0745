/*
 * Maps a buddy status to an online or an offline icon pack URI.
 */
using ElleLia.Enums;
using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  public partial class VKPresence : Presence
  {
    private const String ROnline = @"pack://application:,,,/Komnicator;component/Icons/vk___active.png";
    private const String ROffline = @"pack://application:,,,/Komnicator;component/Icons/vk___an.png";


    public override String GetPresence(ElleLia.Enums.EnuBuddyStatus status)
    {
      switch (status)
      {
        case EnuBuddyStatus.ONLINE:
          return ROnline;
        case EnuBuddyStatus.OFFLINE:
          return ROffline;

        // Every status other than ONLINE and OFFLINE throws InvalidOperationException, including
        // AWAY and INVISIBLE.
        default:
          throw new InvalidOperationException($"Unexpected enumeration value:{status}.");
      }
    }
  }
}
