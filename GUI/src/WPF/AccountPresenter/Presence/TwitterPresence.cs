/*
 * Supplies icon pack URIs that are chosen once per instance. The constructor flag selects a plain
 * icon pair or a direct-message icon pair, and GetPresence picks from that pair.
 */
using ElleLia.Enums;
using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  public partial class TwitterPresence : Presence
  {
    private readonly String ROnline;
    private readonly String ROffline;

    /// <summary>
    /// The defaults are set first and are overwritten when the flag is true. Both fields are
    /// readonly, so the choice is fixed for the life of the instance. TwitterPresenter passes false
    /// and TwitterItemViewModel passes true.
    /// </summary>
    public TwitterPresence(bool twitterAllowDirectMsg = false)
    {
      ROnline = @"pack://application:,,,/Komnicator;component/Icons/Twitter_Bird_pencil_headset_16X16.png";
      ROffline = @"pack://application:,,,/Komnicator;component/Icons/Twitter_Bird_pencil_WHITE_16X16.png";
      if (twitterAllowDirectMsg)
      {
        ROnline = @"pack://application:,,,/Komnicator;component/Icons/Twitter_Bird_pencil_headset_speech_bubble_16X16.png";
        ROffline = @"pack://application:,,,/Komnicator;component/Icons/Twitter_Bird_pencil_speech_bubble_WHITE_16X16.png";
      }
    }

    public override String GetPresence(EnuBuddyStatus status)
    {
      switch (status)
      {
        case EnuBuddyStatus.ONLINE:
          return ROnline;
        case EnuBuddyStatus.OFFLINE:
          return ROffline;

        // Any status besides OFFLINE, for example AWAY or DND, falls back to the online icon
        // instead of throwing.
        default:
          return ROnline;
      }
    }
  }
}
