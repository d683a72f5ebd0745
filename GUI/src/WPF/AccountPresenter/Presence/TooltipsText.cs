using System;

namespace GUI.WPF.AccountPresenter.Presence
{
  /// <summary>
  /// Presence tooltips: each entry holds the icon and the localisation key of its text.
  /// </summary>
  public static class TooltipsText
  {
    public static readonly String[] ISNOTACCEPTED =
    {
      @"pack://application:,,,/Komnicator;component/Icons/Skype_Offline.png",
      @"ISNOTACCEPTED"
    };
  }
}
